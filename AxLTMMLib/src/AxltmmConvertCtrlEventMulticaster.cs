/*
 * Receives conversion callbacks through the LTMMLib._IltmmConvertCtrlEvents interface and forwards
 * each one to the matching Raise method of the owning AxltmmConvertCtrl, passing that control as
 * the sender. Progress and error callbacks wrap their integer in an event object, while the other
 * callbacks send an empty EventArgs.
 */
namespace AxLTMMLib
{
    public class AxltmmConvertCtrlEventMulticaster : LTMMLib._IltmmConvertCtrlEvents
    {
        /// <summary>
        /// This is the only state kept, and every callback dereferences it, so it must be non-null
        /// before any event arrives.
        /// </summary>
        private AxltmmConvertCtrl parent;

        public AxltmmConvertCtrlEventMulticaster(AxltmmConvertCtrl parent)
        {
            this.parent = parent;
        }

        public virtual void Progress(int percent)
        {
            _IltmmConvertCtrlEvents_ProgressEvent e = new _IltmmConvertCtrlEvents_ProgressEvent(percent);
            parent.RaiseOnProgress(parent, e);
        }

        public virtual void UserAbort()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnUserAbort(parent, e);
        }

        public virtual void ErrorAbort(int errorcode)
        {
            _IltmmConvertCtrlEvents_ErrorAbortEvent e = new _IltmmConvertCtrlEvents_ErrorAbortEvent(errorcode);
            parent.RaiseOnErrorAbort(parent, e);
        }

        public virtual void Complete()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnComplete(parent, e);
        }

        public virtual void Started()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnStarted(parent, e);
        }

    }
}
