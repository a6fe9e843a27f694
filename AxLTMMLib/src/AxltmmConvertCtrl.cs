/*
 * Wraps the LTMMLib convert control in an AxHost. Neither program creates one, and no stand-in
 * control exists for its class id, so only what AxltmmConvertCtrlEventMulticaster calls is here:
 * the internal RaiseOn methods, which invoke the public events' delegate fields when they are not
 * null.
 */
namespace AxLTMMLib
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Handlers get the conversion percent in e.percent. The event object's constructor stores that
    /// value without changing it.
    /// </summary>
    public delegate void _IltmmConvertCtrlEvents_ProgressEventHandler(object sender, _IltmmConvertCtrlEvents_ProgressEvent e);

    /// <summary>
    /// ErrorAbort uses this handler type. Apart from Progress, it is the only event here with its
    /// own argument class instead of EventArgs.
    /// </summary>
    public delegate void _IltmmConvertCtrlEvents_ErrorAbortEventHandler(object sender, _IltmmConvertCtrlEvents_ErrorAbortEvent e);

    /// <summary>
    /// The base constructor below is given the same class id without braces. AxHost uses that
    /// string to create the hosted control.
    /// </summary>
    [AxHost.ClsidAttribute("{2257d38b-3534-4a0d-80f2-760b2d5241cd}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxltmmConvertCtrl : AxHost
    {
        /// <summary>
        /// This field holds Progress's subscribers. It is null until the first add and becomes null
        /// again after the last remove, which is why RaiseOnProgress checks it before calling.
        /// </summary>
        private _IltmmConvertCtrlEvents_ProgressEventHandler progress;

        /// <summary>
        /// Like progress, each of these delegate fields is null while its event has no subscribers.
        /// </summary>
        private EventHandler userAbort;

        private _IltmmConvertCtrlEvents_ErrorAbortEventHandler errorAbort;

        private EventHandler complete;

        private EventHandler started;

        /// <summary>
        /// This class overrides neither AttachInterfaces nor CreateSink. It therefore keeps no
        /// reference to the hosted control and connects no sink itself, so its events fire only
        /// when the RaiseOn methods below are called.
        /// </summary>
        public AxltmmConvertCtrl() :
                base("2257d38b-3534-4a0d-80f2-760b2d5241cd")
        {
        }

        public event _IltmmConvertCtrlEvents_ProgressEventHandler Progress
        {
            // Synchronized takes a lock on this instance around each add and remove. Without it,
            // two threads subscribing at once could each read the old field, and one handler would
            // be lost.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // If the field is null, Delegate.Combine returns value itself. Adding the same
                // handler twice makes it run twice per event.
                this.progress = ((_IltmmConvertCtrlEvents_ProgressEventHandler)(System.Delegate.Combine(this.progress, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last occurrence of value. Removing the only handler
                // sets the field back to null, and removing a handler that was never added leaves
                // the field as it was.
                this.progress = ((_IltmmConvertCtrlEvents_ProgressEventHandler)(System.Delegate.Remove(this.progress, value)));
            }
        }

        public event EventHandler UserAbort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.userAbort = ((EventHandler)(System.Delegate.Combine(this.userAbort, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.userAbort = ((EventHandler)(System.Delegate.Remove(this.userAbort, value)));
            }
        }

        public event _IltmmConvertCtrlEvents_ErrorAbortEventHandler ErrorAbort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.errorAbort = ((_IltmmConvertCtrlEvents_ErrorAbortEventHandler)(System.Delegate.Combine(this.errorAbort, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.errorAbort = ((_IltmmConvertCtrlEvents_ErrorAbortEventHandler)(System.Delegate.Remove(this.errorAbort, value)));
            }
        }

        public event EventHandler Complete
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.complete = ((EventHandler)(System.Delegate.Combine(this.complete, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.complete = ((EventHandler)(System.Delegate.Remove(this.complete, value)));
            }
        }

        public event EventHandler Started
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.started = ((EventHandler)(System.Delegate.Combine(this.started, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.started = ((EventHandler)(System.Delegate.Remove(this.started, value)));
            }
        }

        /// <summary>
        /// The subscribers run in the order they were added, on the thread that calls this method.
        /// An exception thrown by one handler skips the later ones and passes to the caller.
        /// </summary>
        internal void RaiseOnProgress(object sender, _IltmmConvertCtrlEvents_ProgressEvent e)
        {
            if ((this.progress != null))
            {
                this.progress(sender, e);
            }
        }

        /// <summary>
        /// The sender given here goes to the handlers as it is, not replaced by this control.
        /// </summary>
        internal void RaiseOnUserAbort(object sender, System.EventArgs e)
        {
            if ((this.userAbort != null))
            {
                this.userAbort(sender, e);
            }
        }

        /// <summary>
        /// e goes to every ErrorAbort handler unchanged, so each one sees any change an earlier
        /// handler made to it.
        /// </summary>
        internal void RaiseOnErrorAbort(object sender, _IltmmConvertCtrlEvents_ErrorAbortEvent e)
        {
            if ((this.errorAbort != null))
            {
                this.errorAbort(sender, e);
            }
        }

        /// <summary>
        /// Complete, like UserAbort and Started, carries only the EventArgs it is given.
        /// </summary>
        internal void RaiseOnComplete(object sender, System.EventArgs e)
        {
            if ((this.complete != null))
            {
                this.complete(sender, e);
            }
        }

        /// <summary>
        /// Nothing happens if Started has no subscribers, because the null check skips the call.
        /// </summary>
        internal void RaiseOnStarted(object sender, System.EventArgs e)
        {
            if ((this.started != null))
            {
                this.started(sender, e);
            }
        }
    }
}
