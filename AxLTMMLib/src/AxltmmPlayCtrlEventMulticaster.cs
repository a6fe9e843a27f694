/*
 * Receives the play control's callbacks through the LTMMLib._IltmmPlayCtrlEvents interface and
 * forwards each one to the matching Raise method of the owning AxltmmPlayCtrl, passing that control
 * as the sender. State and tracking callbacks wrap their integer in an event object; Click sends an
 * empty EventArgs.
 */
namespace AxLTMMLib
{
    public class AxltmmPlayCtrlEventMulticaster : LTMMLib._IltmmPlayCtrlEvents
    {
        private AxltmmPlayCtrl parent;

        public AxltmmPlayCtrlEventMulticaster(AxltmmPlayCtrl parent)
        {
            this.parent = parent;
        }

        public virtual void StateChanged(int state)
        {
            _IltmmPlayCtrlEvents_StateChangedEvent e = new _IltmmPlayCtrlEvents_StateChangedEvent(state);
            parent.RaiseOnStateChanged(parent, e);
        }

        public virtual void TrackingPositionChanged(int trackingPosition)
        {
            _IltmmPlayCtrlEvents_TrackingPositionChangedEvent e = new _IltmmPlayCtrlEvents_TrackingPositionChangedEvent(trackingPosition);
            parent.RaiseOnTrackingPositionChanged(parent, e);
        }

        public virtual void Click()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnClickEvent(parent, e);
        }

    }
}
