/*
 * Wraps a COM scrollbar control in an AxHost so Windows Forms code can read and write its
 * settings, call its methods and receive its events. AttachInterfaces fetches the control's
 * interface into ocx. Every property and method then forwards to it, throwing
 * InvalidActiveXStateException while ocx is still null. Events flow the other way: CreateSink
 * connects an AxScrollbarPlusEventMulticaster to the control's __ScrollbarPlus connection point,
 * and the control calls the multicaster. The multicaster wraps the arguments and calls the
 * matching internal Raise method on the host, which invokes the handlers kept in private delegate
 * fields. Mouse argument objects are copied back into the control's by-reference parameters after
 * the handlers run, so handlers may alter them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ScrollbarPlusCtl;
using VBRUN;
namespace AxScrollbarPlusCtl
{
	/// <summary>
	/// AxHost uses the Clsid attribute to find the COM class to create. DefaultEvent makes Change
	/// the handler the designer creates on double-click.
	/// </summary>
	[DesignTimeVisible(true)]
	[AxHost.Clsid("{cd6217f2-bd7d-4345-9b6e-dc6b1c5e37c4}")]
	[DefaultEvent("Change")]
	public class AxScrollbarPlus : AxHost
	{
		/// <summary>
		/// The control's interface, set only by AttachInterfaces. It stays null until the control
		/// is created, or if that cast failed, and every forwarding member checks it first.
		/// </summary>
		private _ScrollbarPlus ocx;
		/// <summary>
		/// Receives the control's event calls. It is kept in a field so the sink object stays
		/// referenced for as long as the connection lasts.
		/// </summary>
		private AxScrollbarPlusEventMulticaster eventMulticaster;
		/// <summary>
		/// Connection to the control's event source. DetachSink needs it to disconnect the same
		/// sink that CreateSink attached.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;
		/// <summary>
		/// Backing delegates for the custom events below. Each holds the combined handler list that
		/// the matching Raise method invokes, and stays null while no handler is attached.
		/// </summary>
		private EventHandler mouseExitHandler;
		private EventHandler mouseEnterHandler;
		private EventHandler resizeHandler;
		private __ScrollbarPlus_MouseUpEventHandler mouseUpHandler;
		private __ScrollbarPlus_MouseMoveEventHandler mouseMoveHandler;
		private __ScrollbarPlus_MouseDownEventHandler mouseDownHandler;
		private __ScrollbarPlus_ScrollEventHandler scrollHandler;
		private __ScrollbarPlus_ChangeEventHandler changeHandler;
		/// <summary>
		/// The base constructor receives the same class id as the Clsid attribute. Registering
		/// About as the about-box delegate lets AxHost's about-box command reach the control's own
		/// About method.
		/// </summary>
		public AxScrollbarPlus() : base("cd6217f2-bd7d-4345-9b6e-dc6b1c5e37c4")
		{
			base.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.About));
		}

		/// <summary>
		/// Like most properties here, it is hidden from designer code serialization.
		/// Browsable(false) also keeps it out of the property grid.
		/// </summary>
		[DispId(1745027084), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public virtual bool Redraw
		{
			set
			{
				// Every forwarding member follows this pattern: with no control interface yet, it
				// throws instead of failing on null. The exception names the member and says
				// whether it was a get, a set or a method call.
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Redraw", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Redraw = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Redraw", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Redraw;
			}
		}

		[DispId(1745027083), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool SilentErrors
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("SilentErrors", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.SilentErrors = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("SilentErrors", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.SilentErrors;
			}
		}

		[DispId(1745027081), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool UseVisualStyles
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("UseVisualStyles", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.UseVisualStyles = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("UseVisualStyles", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.UseVisualStyles;
			}
		}

		[DispId(1745027080), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int hDC
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("hDC", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.hDC;
			}
		}

		/// <summary>
		/// Returns the value the control reports as its window handle, typed as a 32-bit int.
		/// </summary>
		[DispId(- 515), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), ComAliasName("System.Int32")]
		public virtual int hWnd
		{
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.hWnd;
			}
		}

		[DispId(- 500), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AutoSize
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AutoSize", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.AutoSize = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AutoSize", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AutoSize;
			}
		}

		/// <summary>
		/// Unlike the other properties, Enabled never throws when ocx is null; it falls back to the
		/// Control base state.
		/// </summary>
		[DispId(- 514), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(true)]
		public override bool Enabled
		{
			set
			{
				// The base state is set first so the host's Enabled stays current even when no
				// control exists yet. It is then pushed to the control if the control is present.
				base.Enabled = value;
				if (this.ocx != null)
				{
					this.ocx.Enabled = value;
				}
			}
			get
			{
				// The control's own value is read only when ocx exists and AxHost reports its
				// properties valid. Otherwise the base Control value answers, for example before
				// the control is created.
				if (this.ocx != null && base.PropsValid())
				{
					return this.ocx.Enabled;
				}
				return base.Enabled;
			}
		}

		[DispId(1745027079), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual MousePointerConstants MousePointer
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.MousePointer = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.MousePointer;
			}
		}

		/// <summary>
		/// Converts between the Windows Forms Image type and the COM picture type in both
		/// directions, using AxHost's picture helpers.
		/// </summary>
		[DispId(1745027078), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.StdPicture")]
		public virtual Image MouseIcon
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertySet);
				}
				// The COM picture returned by the helper is cast to StdPicture because the
				// control's MouseIcon property is typed that way.
				this.ocx.MouseIcon = (stdole.StdPicture) GetIPictureFromPicture(value);
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (Image) AxHost.GetPictureFromIPicture(this.ocx.MouseIcon);
			}
		}

		[DispId(- 520), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ScrollbarPlusCtl.CSLSBAppearanceConstants Appearance
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Appearance = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Appearance;
			}
		}

		[DispId(1745027077), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int LargeChange
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("LargeChange", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.LargeChange = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("LargeChange", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LargeChange;
			}
		}

		[DispId(1745027076), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int SmallChange
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("SmallChange", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.SmallChange = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("SmallChange", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.SmallChange;
			}
		}

		/// <summary>
		/// Forwarded as is; any clamping of Value to the Min..Max range is left to the control, and
		/// none happens in this wrapper.
		/// </summary>
		[DispId(1745027075), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int Value
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Value", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Value = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Value", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Value;
			}
		}

		[DispId(1745027074), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int Max
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Max", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Max = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Max", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Max;
			}
		}

		[DispId(1745027073), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int Min
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Min", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Min = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Min", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Min;
			}
		}

		[DispId(1745027072), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ScrollbarPlusCtl.CSLSBOrientationConstants Orientation
		{
			set
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Orientation", AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Orientation = value;
			}
			get
			{
				if (this.ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Orientation", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Orientation;
			}
		}

		/// <summary>
		/// MouseExit has no inherited counterpart on Control. The names MouseEnterEvent,
		/// ResizeEvent and the Mouse*Event names below stay distinct from Control's own MouseEnter,
		/// Resize and MouseUp/Move/Down events.
		/// </summary>
		public event EventHandler MouseExit
		{
			// Synchronized add and remove run under a lock on this instance, so concurrent
			// subscribe and unsubscribe calls cannot lose a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mouseExitHandler = (EventHandler) System.Delegate.Combine(mouseExitHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mouseExitHandler = (EventHandler) System.Delegate.Remove(mouseExitHandler, value);
			}
		}

		public event EventHandler MouseEnterEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mouseEnterHandler = (EventHandler) System.Delegate.Combine(mouseEnterHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mouseEnterHandler = (EventHandler) System.Delegate.Remove(mouseEnterHandler, value);
			}
		}

		public event EventHandler ResizeEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				resizeHandler = (EventHandler) System.Delegate.Combine(resizeHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				resizeHandler = (EventHandler) System.Delegate.Remove(resizeHandler, value);
			}
		}

		public event __ScrollbarPlus_MouseUpEventHandler MouseUpEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mouseUpHandler = (__ScrollbarPlus_MouseUpEventHandler) System.Delegate.Combine(mouseUpHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mouseUpHandler = (__ScrollbarPlus_MouseUpEventHandler) System.Delegate.Remove(mouseUpHandler, value);
			}
		}

		public event __ScrollbarPlus_MouseMoveEventHandler MouseMoveEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mouseMoveHandler = (__ScrollbarPlus_MouseMoveEventHandler) System.Delegate.Combine(mouseMoveHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mouseMoveHandler = (__ScrollbarPlus_MouseMoveEventHandler) System.Delegate.Remove(mouseMoveHandler, value);
			}
		}

		public event __ScrollbarPlus_MouseDownEventHandler MouseDownEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mouseDownHandler = (__ScrollbarPlus_MouseDownEventHandler) System.Delegate.Combine(mouseDownHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mouseDownHandler = (__ScrollbarPlus_MouseDownEventHandler) System.Delegate.Remove(mouseDownHandler, value);
			}
		}

		/// <summary>
		/// Raised through RaiseOnScroll when the control calls Scroll on the multicaster.
		/// </summary>
		public event __ScrollbarPlus_ScrollEventHandler Scroll
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				scrollHandler = (__ScrollbarPlus_ScrollEventHandler) System.Delegate.Combine(scrollHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				scrollHandler = (__ScrollbarPlus_ScrollEventHandler) System.Delegate.Remove(scrollHandler, value);
			}
		}

		/// <summary>
		/// Raised through RaiseOnChange when the control calls Change on the multicaster. It is the
		/// class's default event.
		/// </summary>
		public event __ScrollbarPlus_ChangeEventHandler Change
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				changeHandler = (__ScrollbarPlus_ChangeEventHandler) System.Delegate.Combine(changeHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				changeHandler = (__ScrollbarPlus_ChangeEventHandler) System.Delegate.Remove(changeHandler, value);
			}
		}

		/// <summary>
		/// Named CtlRefresh because Control already has a Refresh method. This calls the control's
		/// own Refresh instead.
		/// </summary>
		public virtual void CtlRefresh()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("CtlRefresh", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Refresh();
		}

		/// <summary>
		/// Asks the control which part of the scrollbar lies at the point x, y. The answer comes
		/// back as a CSLSBHitTestConstants value.
		/// </summary>
		public virtual CSLSBHitTestConstants HitTest(int x, int y)
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("HitTest", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.HitTest(x, y);
		}

		/// <summary>
		/// Same kind of result as HitTest, but the point is chosen by the control from the current
		/// mouse position rather than passed in.
		/// </summary>
		public virtual CSLSBHitTestConstants GetMouseHitTest()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetMouseHitTest", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetMouseHitTest();
		}

		/// <summary>
		/// Forwards directly to the control's SetValue. It is kept apart from the Value setter,
		/// which forwards to the Value property instead.
		/// </summary>
		public virtual void SetValue(int value)
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetValue", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetValue(value);
		}

		public virtual void Increment()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Increment", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The parameterless overload passes the enum's default value, which is its zero value,
			// and a custom amount of 0.
			ocx.Increment(default(CSLSBIncrementConstants), 0);
		}

		/// <summary>
		/// Passes both arguments straight to the control. Any use of custom depends on the
		/// increment kind chosen there.
		/// </summary>
		public virtual void Increment(ScrollbarPlusCtl.CSLSBIncrementConstants increment, int custom)
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Increment", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Increment(increment, custom);
		}

		/// <summary>
		/// Also the target of the about-box delegate registered in the constructor. It throws like
		/// the other methods if the control is absent.
		/// </summary>
		public virtual void About()
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("About", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.About();
		}

		/// <summary>
		/// AxHost calls this to hook up events. Any failure is swallowed, leaving the wrapper
		/// without events and without an error.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxScrollbarPlusEventMulticaster(this);
				// Registers the multicaster as the sink for the control's __ScrollbarPlus event
				// interface. From then on the control's event calls land on the multicaster.
				cookie = new AxHost.ConnectionPointCookie(this.ocx, eventMulticaster, typeof(__ScrollbarPlus));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Undoes CreateSink. If CreateSink failed, cookie is still null and the resulting
		/// exception is swallowed here too.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// AxHost calls this once the COM object exists. Until it succeeds, every forwarding member
		/// throws because ocx is null.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				// The cast to _ScrollbarPlus throws if the object lacks that interface. The catch
				// then leaves ocx null.
				this.ocx = (_ScrollbarPlus) this.GetOcx();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Called by the multicaster. Invoking a null delegate would throw, so nothing happens
		/// while no handler is attached.
		/// </summary>
		internal void RaiseOnMouseExit(object sender, EventArgs e)
		{
			if (mouseExitHandler != null)
			{
				mouseExitHandler(sender, e);
			}
		}

		internal void RaiseOnMouseEnterEvent(object sender, EventArgs e)
		{
			if (mouseEnterHandler != null)
			{
				mouseEnterHandler(sender, e);
			}
		}

		internal void RaiseOnResizeEvent(object sender, EventArgs e)
		{
			if (resizeHandler != null)
			{
				resizeHandler(sender, e);
			}
		}

		/// <summary>
		/// The handler receives the multicaster's argument object itself. Any changes a handler
		/// makes to its fields are what MouseUp copies back to the control.
		/// </summary>
		internal void RaiseOnMouseUpEvent(object sender, __ScrollbarPlus_MouseUpEvent e)
		{
			if (mouseUpHandler != null)
			{
				mouseUpHandler(sender, e);
			}
		}

		internal void RaiseOnMouseMoveEvent(object sender, __ScrollbarPlus_MouseMoveEvent e)
		{
			if (mouseMoveHandler != null)
			{
				mouseMoveHandler(sender, e);
			}
		}

		internal void RaiseOnMouseDownEvent(object sender, __ScrollbarPlus_MouseDownEvent e)
		{
			if (mouseDownHandler != null)
			{
				mouseDownHandler(sender, e);
			}
		}

		internal void RaiseOnScroll(object sender, __ScrollbarPlus_ScrollEvent e)
		{
			if (scrollHandler != null)
			{
				scrollHandler(sender, e);
			}
		}

		internal void RaiseOnChange(object sender, __ScrollbarPlus_ChangeEvent e)
		{
			if (changeHandler != null)
			{
				changeHandler(sender, e);
			}
		}
	}
	/// <summary>
	/// Handler type for MouseUpEvent. The argument object carries the control's mouse-up
	/// parameters.
	/// </summary>
	public delegate void __ScrollbarPlus_MouseUpEventHandler(object sender, __ScrollbarPlus_MouseUpEvent e);

	public class __ScrollbarPlus_MouseUpEvent
	{
		/// <summary>
		/// The fields are public and writable so handlers can change them. The multicaster writes
		/// them back into the control's by-reference arguments.
		/// </summary>
		public short button;
		public short shift;
		public float x;
		public float y;

		public __ScrollbarPlus_MouseUpEvent(short button, short shift, float x, float y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public delegate void __ScrollbarPlus_MouseMoveEventHandler(object sender, __ScrollbarPlus_MouseMoveEvent e);

	public class __ScrollbarPlus_MouseMoveEvent
	{
		public short button;
		public short shift;
		public float x;
		public float y;

		public __ScrollbarPlus_MouseMoveEvent(short button, short shift, float x, float y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public delegate void __ScrollbarPlus_MouseDownEventHandler(object sender, __ScrollbarPlus_MouseDownEvent e);

	public class __ScrollbarPlus_MouseDownEvent
	{
		public short button;
		public short shift;
		public float x;
		public float y;

		public __ScrollbarPlus_MouseDownEvent(short button, short shift, float x, float y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public delegate void __ScrollbarPlus_ScrollEventHandler(object sender, __ScrollbarPlus_ScrollEvent e);

	/// <summary>
	/// The value is not copied back to the control, so changing it in a handler has no effect on
	/// the control.
	/// </summary>
	public class __ScrollbarPlus_ScrollEvent
	{
		public int value;

		public __ScrollbarPlus_ScrollEvent(int value)
		{
			this.value = value;
		}
	}

	public delegate void __ScrollbarPlus_ChangeEventHandler(object sender, __ScrollbarPlus_ChangeEvent e);

	public class __ScrollbarPlus_ChangeEvent
	{
		public int value;

		public __ScrollbarPlus_ChangeEvent(int value)
		{
			this.value = value;
		}
	}

	/// <summary>
	/// Implements the control's __ScrollbarPlus event interface. Each callback turns the control's
	/// call into an argument object and raises the matching event on the host.
	/// </summary>
	public class AxScrollbarPlusEventMulticaster : __ScrollbarPlus
	{
		/// <summary>
		/// The host whose Raise methods receive every event. It is also passed as the sender, so
		/// handlers see the wrapper rather than the COM object.
		/// </summary>
		private AxScrollbarPlus parent;

		public AxScrollbarPlusEventMulticaster(AxScrollbarPlus parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// MouseExit, MouseEnter and Resize carry no data from the control, so a fresh empty
		/// EventArgs is passed.
		/// </summary>
		public virtual void MouseExit()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnMouseExit(parent, e);
		}

		public virtual void MouseEnter()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnMouseEnterEvent(parent, e);
		}

		public virtual void Resize()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnResizeEvent(parent, e);
		}

		/// <summary>
		/// The control passes its arguments by reference. They are wrapped, handed to every
		/// MouseUpEvent handler in turn, then read back.
		/// </summary>
		public virtual void MouseUp(ref short button, ref short shift, ref float x, ref float y)
		{
			__ScrollbarPlus_MouseUpEvent e = new __ScrollbarPlus_MouseUpEvent(button, shift, x, y);
			parent.RaiseOnMouseUpEvent(parent, e);
			// Writes back the possibly changed fields. If a handler set button to 0 here, the
			// control would see 0 when the call returns.
			button = e.button;
			shift = e.shift;
			x = e.x;
			y = e.y;
		}

		/// <summary>
		/// Same round trip as MouseUp: handlers on MouseMoveEvent may rewrite the four values
		/// before they return to the control.
		/// </summary>
		public virtual void MouseMove(ref short button, ref short shift, ref float x, ref float y)
		{
			__ScrollbarPlus_MouseMoveEvent e = new __ScrollbarPlus_MouseMoveEvent(button, shift, x, y);
			parent.RaiseOnMouseMoveEvent(parent, e);
			button = e.button;
			shift = e.shift;
			x = e.x;
			y = e.y;
		}

		public virtual void MouseDown(ref short button, ref short shift, ref float x, ref float y)
		{
			__ScrollbarPlus_MouseDownEvent e = new __ScrollbarPlus_MouseDownEvent(button, shift, x, y);
			parent.RaiseOnMouseDownEvent(parent, e);
			button = e.button;
			shift = e.shift;
			x = e.x;
			y = e.y;
		}

		/// <summary>
		/// Scroll and Change take the value by value. Unlike the mouse callbacks, there is no copy
		/// back after the handlers run.
		/// </summary>
		public virtual void Scroll(int value)
		{
			__ScrollbarPlus_ScrollEvent e = new __ScrollbarPlus_ScrollEvent(value);
			parent.RaiseOnScroll(parent, e);
		}

		public virtual void Change(int value)
		{
			__ScrollbarPlus_ChangeEvent e = new __ScrollbarPlus_ChangeEvent(value);
			parent.RaiseOnChange(parent, e);
		}
	}
}
