/*
 * Holds the play control's new state (0 no source, 1 stopped, 2 paused, 3 running), stored
 * unchanged in a public field, and the handler delegate of AxltmmPlayCtrl.StateChanged.
 */
namespace AxLTMMLib
{
    public delegate void _IltmmPlayCtrlEvents_StateChangedEventHandler(object sender, _IltmmPlayCtrlEvents_StateChangedEvent e);

    public class _IltmmPlayCtrlEvents_StateChangedEvent
    {
        public int state;

        public _IltmmPlayCtrlEvents_StateChangedEvent(int state)
        {
            this.state = state;
        }
    }
}
