/*
 * Stand-in for System.Windows.Forms.AxHost, the Windows Forms host of ActiveX controls. There is
 * no COM under Mono and Mono's AxHost throws (CreateHandle, Visible, ContainingControl,
 * CreateSink), so the generated wrappers (AxFolderView, AxScrollbarPlus, AxltmmPlayCtrl) derive
 * from this plain Control instead, through a class named AxHost in their own namespace
 * (AxHosts.cs). The constructor creates the stand-in control registered for the class id, docks it
 * inside, then calls AttachInterfaces and CreateSink as the real host does once the control is
 * live. ConnectionPointCookie hands the wrapper's event multicaster to the stand-in, which calls it
 * through the project's own event interface. Only the members the wrappers use are here.
 */
namespace StandIns
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A stand-in control that raises events implements this; ConnectionPointCookie gives it the
    /// wrapper's multicaster (typed as the control's event interface) and takes it back.
    /// </summary>
    public interface IEventSource
    {
        void Advise(object sink);

        void Unadvise(object sink);
    }

    public class AxHostStandIn : Control, ISupportInitialize
    {
        /// <summary>
        /// Class id (lower case, no braces) to the full name of the stand-in control in this
        /// assembly. A name that does not resolve leaves the host empty, and the wrapper's members
        /// then throw InvalidActiveXStateException as with a control that failed to load.
        /// </summary>
        private static Dictionary<string, string> standIns = new Dictionary<string, string>
        {
            { "fd42b9a2-0885-11d7-bf85-444553540000", "StandIns.FolderViewStandIn" },
            { "cd6217f2-bd7d-4345-9b6e-dc6b1c5e37c4", "StandIns.ScrollbarPlusStandIn" },
            { "09d488be-6af9-435b-b1a8-1bc52c65bdc6", "StandIns.PlayCtrlStandIn" },
        };

        private object ocx;

        private AboutBoxDelegate aboutBoxDelegate;

        private System.Windows.Forms.AxHost.State ocxState;

        private ContainerControl containingControl;

        protected AxHostStandIn(string clsid)
        {
            string typeName;
            if (standIns.TryGetValue(clsid.Trim('{', '}').ToLowerInvariant(), out typeName))
            {
                Type type = typeof(AxHostStandIn).Assembly.GetType(typeName);
                if (type != null)
                {
                    Control control = (Control)Activator.CreateInstance(type);
                    control.Dock = DockStyle.Fill;
                    this.Controls.Add(control);
                    this.ocx = control;
                }
            }
            AttachInterfaces();
            CreateSink();
        }

        [AttributeUsage(AttributeTargets.Class, Inherited = false)]
        public sealed class ClsidAttribute : Attribute
        {
            public ClsidAttribute(string clsid)
            {
            }
        }

        public enum ActiveXInvokeKind
        {
            MethodInvoke,
            PropertyGet,
            PropertySet
        }

        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base("The ActiveX control is not live: " + kind + " " + name + ".")
            {
            }
        }

        protected delegate void AboutBoxDelegate();

        /// <summary>
        /// Connects a sink to the source's events. A source that raises no events throws, as a
        /// COM object without the connection point does; the wrappers catch it.
        /// </summary>
        public class ConnectionPointCookie
        {
            private IEventSource source;

            private object sink;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                if (!(source is IEventSource) || !eventInterface.IsInstanceOfType(sink))
                {
                    throw new ArgumentException("No connection point for " + eventInterface.Name + ".");
                }
                this.source = (IEventSource)source;
                this.sink = sink;
                this.source.Advise(sink);
            }

            public void Disconnect()
            {
                if (this.source != null)
                {
                    this.source.Unadvise(this.sink);
                    this.source = null;
                }
            }
        }

        /// <summary>
        /// The live control, or null when no stand-in exists for the class id.
        /// </summary>
        public object GetOcx()
        {
            return this.ocx;
        }

        protected bool PropsValid()
        {
            return this.ocx != null;
        }

        protected void SetAboutBoxDelegate(AboutBoxDelegate d)
        {
            this.aboutBoxDelegate = d;
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        /// <summary>
        /// Persisted control state from the designer's .resx; stored only (the .resx entries are
        /// left out, so this is null).
        /// </summary>
        [Browsable(false)]
        public System.Windows.Forms.AxHost.State OcxState
        {
            get { return this.ocxState; }
            set { this.ocxState = value; }
        }

        [Browsable(false)]
        public ContainerControl ContainingControl
        {
            get { return this.containingControl; }
            set { this.containingControl = value; }
        }

        /// <summary>
        /// Virtual here, as in AxHost, so a wrapper can forward Enabled to its control.
        /// </summary>
        public new virtual bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        protected static Color GetColorFromOleColor(uint color)
        {
            return ColorTranslator.FromOle((int)color);
        }

        protected static uint GetOleColorFromColor(Color color)
        {
            return (uint)ColorTranslator.ToOle(color);
        }

        /// <summary>
        /// Stand-in controls hand pictures over as Images; anything else (a COM picture) gives null.
        /// </summary>
        protected static Image GetPictureFromIPicture(object picture)
        {
            return picture as Image;
        }

        /// <summary>
        /// No COM pictures exist here, so an Image cannot reach a control typed StdPicture.
        /// </summary>
        protected static object GetIPictureFromPicture(Image image)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DetachSink();
            }
            base.Dispose(disposing);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
