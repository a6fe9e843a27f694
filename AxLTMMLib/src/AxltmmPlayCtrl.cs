/*
 * Wraps the LTMMLib play control in an AxHost, in the same pattern as the other ActiveX wrappers:
 * AttachInterfaces casts the hosted control into ocx, every member forwards through it and throws
 * InvalidActiveXStateException while it is null, and CreateSink connects an
 * AxltmmPlayCtrlEventMulticaster to the control's _IltmmPlayCtrlEvents interface. Each public event
 * keeps its subscribers in a private delegate field, and each internal RaiseOn method invokes that
 * field only when it is not null. Only the members the two programs use are wrapped.
 */
namespace AxLTMMLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// DefaultEvent makes StateChanged the event that the Windows Forms designer wires up when the
    /// control is double-clicked.
    /// </summary>
    [DefaultEventAttribute("StateChanged")]
    [AxHost.ClsidAttribute("{09d488be-6af9-435b-b1a8-1bc52c65bdc6}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxltmmPlayCtrl : AxHost
    {
        /// <summary>
        /// AttachInterfaces sets this field to the hosted control, cast to its interface. It is
        /// null before the control exists and also if the cast failed. Every member below throws
        /// InvalidActiveXStateException while it is null, not a NullReferenceException.
        /// </summary>
        private LTMMLib.IltmmPlayCtrl ocx;

        /// <summary>
        /// Keeping the sink object in a field holds a reference to it for as long as the connection
        /// lasts.
        /// </summary>
        private AxltmmPlayCtrlEventMulticaster eventMulticaster;

        /// <summary>
        /// DetachSink disconnects through this cookie. It stays null if CreateSink failed before
        /// the connection was made.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// This field is null while StateChanged has no subscribers, which is what
        /// RaiseOnStateChanged checks.
        /// </summary>
        private _IltmmPlayCtrlEvents_StateChangedEventHandler stateChanged;

        private _IltmmPlayCtrlEvents_TrackingPositionChangedEventHandler trackingPositionChanged;

        /// <summary>
        /// The control's Click arrives as ClickEvent, apart from Control.Click, with plain
        /// System.EventArgs.
        /// </summary>
        private EventHandler clickEvent;

        /// <summary>
        /// The class id string has to match the ClsidAttribute above. AxHost creates the control
        /// from it and later calls AttachInterfaces and CreateSink.
        /// </summary>
        public AxltmmPlayCtrl() :
                base("09d488be-6af9-435b-b1a8-1bc52c65bdc6")
        {
        }

        /// <summary>
        /// When true, setting SourceFile starts playback.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoStart
        {
            // Each getter and setter checks ocx first and names the member and the kind of access
            // in the exception, so a failing call can be traced.
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoStart", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Every access reads the value from the hosted control; this wrapper caches
                // nothing.
                return ocx.AutoStart;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoStart", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AutoStart = value;
            }
        }

        /// <summary>
        /// The control's State, renamed because AxHost already has a nested State class: 0 no
        /// source, 1 stopped, 2 paused, 3 running.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual int CtlState
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlState", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value comes back unchanged, so callers compare it with the numbers in the
                // summary, for example 3 while playing.
                return ocx.State;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual double CurrentPosition
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentPosition", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Only a getter is wrapped, so moving playback through this wrapper goes through
                // CurrentTrackingPosition.
                return ocx.CurrentPosition;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual int CurrentTrackingPosition
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentTrackingPosition", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CurrentTrackingPosition;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentTrackingPosition", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is forwarded as given. This wrapper does no range check, so any limits
                // are those of the hosted control.
                ocx.CurrentTrackingPosition = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual double Duration
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Duration", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Duration is read-only here, like CurrentPosition, and comes straight from the
                // hosted control.
                return ocx.Duration;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Mute
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Mute", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Mute;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Mute", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The setter passes the flag through unchanged and leaves Volume as it is.
                ocx.Mute = value;
            }
        }

        /// <summary>
        /// 1 plays once, 0 loops.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PlayCount
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PlayCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PlayCount;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PlayCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // PlayCount is forwarded unchanged. The wrapper does not check it against the
                // values listed in the summary.
                ocx.PlayCount = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SourceFile
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SourceFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SourceFile;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SourceFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Whether playback begins depends on AutoStart at the moment of this assignment,
                // so AutoStart has to be set before SourceFile.
                ocx.SourceFile = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Volume
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Volume", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Volume;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Volume", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Volume is forwarded unchanged, with no clamping in this wrapper.
                ocx.Volume = value;
            }
        }

        public event _IltmmPlayCtrlEvents_StateChangedEventHandler StateChanged
        {
            // As with the other events, Synchronized locks this instance so that concurrent
            // subscriptions cannot overwrite each other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine returns value when the field is null. A handler added twice
                // runs twice.
                this.stateChanged = ((_IltmmPlayCtrlEvents_StateChangedEventHandler)(System.Delegate.Combine(this.stateChanged, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removing the last remaining handler sets the field to null, and
                // RaiseOnStateChanged then skips the call.
                this.stateChanged = ((_IltmmPlayCtrlEvents_StateChangedEventHandler)(System.Delegate.Remove(this.stateChanged, value)));
            }
        }

        public event _IltmmPlayCtrlEvents_TrackingPositionChangedEventHandler TrackingPositionChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.trackingPositionChanged = ((_IltmmPlayCtrlEvents_TrackingPositionChangedEventHandler)(System.Delegate.Combine(this.trackingPositionChanged, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.trackingPositionChanged = ((_IltmmPlayCtrlEvents_TrackingPositionChangedEventHandler)(System.Delegate.Remove(this.trackingPositionChanged, value)));
            }
        }

        /// <summary>
        /// This is a separate event from Control.Click. Handlers attached to Control.Click do not
        /// receive the hosted control's click.
        /// </summary>
        public event EventHandler ClickEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.clickEvent = ((EventHandler)(System.Delegate.Combine(this.clickEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.clickEvent = ((EventHandler)(System.Delegate.Remove(this.clickEvent, value)));
            }
        }

        /// <summary>
        /// The frame at the current position, or null when the control gives none within timeout
        /// milliseconds.
        /// </summary>
        public virtual Image GetStillPicture(int timeout)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetStillPicture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // GetPictureFromIPicture turns the COM picture into a System.Drawing.Image and returns
            // null when it is given null, so a timed-out grab reaches the caller as null.
            return AxHost.GetPictureFromIPicture(ocx.GetStillPicture(timeout));
        }

        public virtual void Pause()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Pause", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The call is forwarded directly. Any change in state is reported afterwards through
            // StateChanged.
            ocx.Pause();
        }

        public virtual void ResetSource()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ResetSource", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This is forwarded to the hosted control. Nothing is cleared in this wrapper.
            ocx.ResetSource();
        }

        public virtual void Run()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Run", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Run, Pause and Stop all need ocx to be set, meaning the control must have been
            // created.
            ocx.Run();
        }

        public virtual void Stop()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Like Pause, the call is forwarded without checking the current CtlState first.
            ocx.Stop();
        }

        /// <summary>
        ///Create and hook-up the Event Listener.
        ///</summary>
        protected override void CreateSink()
        {
            // Any exception from building the multicaster or connecting it is swallowed. cookie
            // then stays null and the events never fire, while the members that use ocx keep
            // working.
            try
            {
                eventMulticaster = new AxltmmPlayCtrlEventMulticaster(this);
                // The cookie advises the control's _IltmmPlayCtrlEvents connection point with
                // eventMulticaster as the sink, so the control's callbacks reach the multicaster's
                // methods.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(LTMMLib._IltmmPlayCtrlEvents));
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        ///Disconnect the Event Listener.
        ///</summary>
        protected override void DetachSink()
        {
            try
            {
                // Disconnecting unadvises the sink. If CreateSink failed, cookie is null here, and
                // the resulting exception is swallowed too.
                cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        ///Called when attached to the Ocx.  Sets up properties for easier access/casting
        ///</summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If the hosted object does not implement IltmmPlayCtrl, the cast throws. The
                // exception is swallowed and ocx stays null, so every wrapped member then throws
                // InvalidActiveXStateException.
                ocx = ((LTMMLib.IltmmPlayCtrl)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        /// The multicaster calls this with this control as the sender. Handlers run in the order
        /// they subscribed, and e.state carries the new state number.
        /// </summary>
        internal void RaiseOnStateChanged(object sender, _IltmmPlayCtrlEvents_StateChangedEvent e)
        {
            if ((this.stateChanged != null))
            {
                this.stateChanged(sender, e);
            }
        }

        /// <summary>
        /// e.trackingPosition holds the integer the control reported. If no one has subscribed,
        /// nothing happens.
        /// </summary>
        internal void RaiseOnTrackingPositionChanged(object sender, _IltmmPlayCtrlEvents_TrackingPositionChangedEvent e)
        {
            if ((this.trackingPositionChanged != null))
            {
                this.trackingPositionChanged(sender, e);
            }
        }

        /// <summary>
        /// The argument is a fresh, empty EventArgs, so handlers learn only that a click happened.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, System.EventArgs e)
        {
            if ((this.clickEvent != null))
            {
                this.clickEvent(sender, e);
            }
        }
    }
}
