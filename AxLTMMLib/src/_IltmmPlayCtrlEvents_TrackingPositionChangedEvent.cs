/*
 * Holds the play control's tracking position (0..10000 over the clip), stored unchanged in a public
 * field, and the handler delegate of AxltmmPlayCtrl.TrackingPositionChanged.
 */
namespace AxLTMMLib
{
    public delegate void _IltmmPlayCtrlEvents_TrackingPositionChangedEventHandler(object sender, _IltmmPlayCtrlEvents_TrackingPositionChangedEvent e);

    public class _IltmmPlayCtrlEvents_TrackingPositionChangedEvent
    {
        public int trackingPosition;

        public _IltmmPlayCtrlEvents_TrackingPositionChangedEvent(int trackingPosition)
        {
            this.trackingPosition = trackingPosition;
        }
    }
}
