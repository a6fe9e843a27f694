/*
 * Connects .NET code to an ActiveX scrollbar control. ScrollbarPlusClass forwards About,
 * Increment, SetValue, the hit tests and Refresh to the COM object, and the enums carry the
 * control's numeric constants. Events flow the other way: for each handler added,
 * __ScrollbarPlus_EventProvider creates one __ScrollbarPlus_SinkHelper, advises it on the
 * control's connection point and keeps it in a list. The control then calls the sink's
 * __ScrollbarPlus methods by dispatch ID, and the sink passes each call to the one delegate it
 * holds. The connection point is looked up on the first add and released when the last sink is
 * removed, and every add and remove locks the provider.
 */
namespace ScrollbarPlusCtl
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// Event sink handed to the control through Advise, one instance per added handler. The
    /// provider sets only one of its delegate fields, so every other callback on this instance
    /// returns without doing anything. Each advised sink receives every event, so a handler is
    /// reached only through the sink whose matching field holds it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __ScrollbarPlus_SinkHelper : __ScrollbarPlus
    {
        /// <summary>
        /// Handler slots filled by the provider; each is null unless this sink was created for that
        /// kind of event.
        /// </summary>
        public __ScrollbarPlus_MouseExitEventHandler m_MouseExitDelegate;
        public __ScrollbarPlus_MouseEnterEventHandler m_MouseEnterDelegate;
        public __ScrollbarPlus_ResizeEventHandler m_ResizeDelegate;
        public __ScrollbarPlus_MouseUpEventHandler m_MouseUpDelegate;
        public __ScrollbarPlus_MouseMoveEventHandler m_MouseMoveDelegate;
        public __ScrollbarPlus_MouseDownEventHandler m_MouseDownDelegate;
        public __ScrollbarPlus_ScrollEventHandler m_ScrollDelegate;
        public __ScrollbarPlus_ChangeEventHandler m_ChangeDelegate;
        /// <summary>
        /// Cookie returned by Advise for this sink; the provider passes it back to Unadvise to end
        /// this sink's connection, so it must not change once set.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the control when its MouseExit event fires; the null check makes the call a
        /// no-op on sinks created for other events.
        /// </summary>
        public void MouseExit()
        {
            if (m_MouseExitDelegate != null)
                m_MouseExitDelegate();
        }

        public void MouseEnter()
        {
            if (m_MouseEnterDelegate != null)
                m_MouseEnterDelegate();
        }

        public void Resize()
        {
            if (m_ResizeDelegate != null)
                m_ResizeDelegate();
        }

        /// <summary>
        /// Button, Shift, x and y are passed by reference straight through, so any change the
        /// handler makes to them goes back to the control as an in/out argument.
        /// </summary>
        public void MouseUp(ref short a, ref short b, ref float c, ref float d)
        {
            if (m_MouseUpDelegate != null)
                m_MouseUpDelegate(ref a, ref b, ref c, ref d);
        }

        public void MouseMove(ref short a, ref short b, ref float c, ref float d)
        {
            if (m_MouseMoveDelegate != null)
                m_MouseMoveDelegate(ref a, ref b, ref c, ref d);
        }

        public void MouseDown(ref short a, ref short b, ref float c, ref float d)
        {
            if (m_MouseDownDelegate != null)
                m_MouseDownDelegate(ref a, ref b, ref c, ref d);
        }

        /// <summary>
        /// The integer value from the control is handed to the handler unchanged.
        /// </summary>
        public void Scroll(int a)
        {
            if (m_ScrollDelegate != null)
                m_ScrollDelegate(a);
        }

        public void Change(int a)
        {
            if (m_ChangeDelegate != null)
                m_ChangeDelegate(a);
        }

        /// <summary>
        /// Internal, so only code in this assembly (here the provider) creates sinks. A sink starts
        /// with cookie 0 and no handlers; the provider fills in the cookie and one delegate after
        /// Advise.
        /// </summary>
        internal __ScrollbarPlus_SinkHelper()
        {
            m_dwCookie = 0;
            m_MouseExitDelegate = null;
            m_MouseEnterDelegate = null;
            m_ResizeDelegate = null;
            m_MouseUpDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseDownDelegate = null;
            m_ScrollDelegate = null;
            m_ChangeDelegate = null;
        }
    }

    /// <summary>
    /// Outgoing interface the control calls on each sink. It is IDispatch-only, so calls arrive by
    /// DispId rather than by vtable slot, and these DispIds must keep matching the control's or
    /// events would reach the wrong method or none.
    /// </summary>
    [ComImport, Guid("53497966-F064-4995-B0EA-B6B13EEA0751"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface __ScrollbarPlus
    {
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x200), DispId(1)]
        void Change([In] int Value);

        [DispId(2), PreserveSig, MethodImpl(MethodImplOptions.InternalCall)]
        void Scroll([In] int Value);

        /// <summary>
        /// -605, -606 and -607 are the stock OLE dispatch IDs for mouse down, move and up; Button
        /// and Shift arrive as shorts, x and y as floats, all in/out.
        /// </summary>
        [DispId(-605), PreserveSig, MethodImpl(MethodImplOptions.InternalCall)]
        void MouseDown([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);

        [DispId(-606), PreserveSig, MethodImpl(MethodImplOptions.InternalCall)]
        void MouseMove([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);

        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall), DispId(-607)]
        void MouseUp([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);

        /// <summary>
        /// Resize, MouseEnter and MouseExit carry no arguments, so their handlers learn only that
        /// the event happened.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Resize();
        [DispId(4), PreserveSig, MethodImpl(MethodImplOptions.InternalCall)]
        void MouseEnter();

        [DispId(5), PreserveSig, MethodImpl(MethodImplOptions.InternalCall)]
        void MouseExit();
    }

    /// <summary>
    /// Handler types for the events. ComVisible(false) keeps them out of COM, and each signature
    /// matches the sink method that invokes it.
    /// </summary>
    [ComVisible(false)]
    public delegate void __ScrollbarPlus_ChangeEventHandler([In] int Value);

    /// <summary>
    /// Like the other mouse handlers, this one gets its arguments by ref, so assigning to them
    /// changes the values the control sees when the call returns.
    /// </summary>
    [ComVisible(false)]
    public delegate void __ScrollbarPlus_MouseDownEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);

    [ComVisible(false)]
    public delegate void __ScrollbarPlus_MouseEnterEventHandler();

    [ComVisible(false)]
    public delegate void __ScrollbarPlus_MouseExitEventHandler();

    [ComVisible(false)]
    public delegate void __ScrollbarPlus_MouseMoveEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);

    [ComVisible(false)]
    public delegate void __ScrollbarPlus_MouseUpEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float y);

    [ComVisible(false)]
    public delegate void __ScrollbarPlus_ResizeEventHandler();

    [ComVisible(false)]
    public delegate void __ScrollbarPlus_ScrollEventHandler([In] int Value);


    /// <summary>
    /// Manages event subscriptions for one control object. Its connection point and sink list stay
    /// null until the first add runs Init. They return to null when the last sink is removed, after
    /// which the next add starts over with a new lookup.
    /// </summary>
    internal sealed class __ScrollbarPlus_EventProvider : __ScrollbarPlus_Event, IDisposable
    {
        /// <summary>
        /// The control, seen as a connection point container; set once by the constructor and read
        /// only by Init.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks in the order they were added. A remove scans from the start, so the first matching
        /// sink is the one removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null both before the first add and after the last remove; every add tests it to decide
        /// whether Init must run.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the control's connection point for the event interface and starts an empty sink
        /// list; called only from the add methods while the lock is held.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint point = null;
            // Interface ID passed to FindConnectionPoint, built from raw bytes.
            Guid riid = new Guid(new byte[] { 
                0x66, 0x79, 0x49, 0x53, 100, 240, 0x95, 0x49, 0xb0, 0xea, 0xb6, 0xb1, 0x3e, 0xea, 7, 0x51 });
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            // The point is stored only after FindConnectionPoint returns, so the null test in the
            // add methods keeps working until a lookup has succeeded.
            m_ConnectionPoint = point;
            // A fresh list each time, so sinks from before a full teardown are never mixed with
            // new ones.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a MouseExit handler by creating its own sink, advising it, then recording the
        /// cookie and handler. Adding the same handler twice makes two sinks, so the control calls
        /// it twice per event until it has been removed twice.
        /// </summary>
        public void add_MouseExit(__ScrollbarPlus_MouseExitEventHandler handler)
        {
            // Locking the provider itself keeps any two add or remove calls from changing Init's
            // state, the list or the connection point at the same time.
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __ScrollbarPlus_SinkHelper sinkHelper = new __ScrollbarPlus_SinkHelper();
                int cookie = 0;

                // The sink is advised before its handler is set; an event arriving in between
                // would find null delegates and be dropped by the sink's null check.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // Kept on the sink so the matching remove can pass it to Unadvise.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseExitDelegate = handler;
                // If Init or Advise throws, this line is not reached, so the sink never enters the
                // list.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // In finally so the lock is released even when Init or Advise throws.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose MouseExit delegate equals the handler. Delegate equality
        /// compares target and method, so a new delegate for the same method and object still
        /// matches, while a handler that was never added leaves everything unchanged.
        /// </summary>
        public void remove_MouseExit(__ScrollbarPlus_MouseExitEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                // count is the list size before removal; it bounds the loop and, after a match,
                // tells whether other sinks remain.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;

                // With no list (before the first add or after the last remove) or an empty one,
                // there is nothing to match, and the loop is skipped.
                if (0 < count)
                {
                    do
                    {
                        __ScrollbarPlus_SinkHelper sinkHelper = (__ScrollbarPlus_SinkHelper)m_aEventSinkHelpers[index];

                        // The null test skips sinks made for other events, whose MouseExit slot is
                        // empty.
                        if (sinkHelper.m_MouseExitDelegate != null && handler.Equals(sinkHelper.m_MouseExitDelegate))
                        {
                            // Taken out of the list before Unadvise is called on its cookie.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Example: with count 2, one sink remains after removal, so the
                            // connection stays open. With count 1 the list is now empty, so the
                            // connection point is released and both fields are reset, and the next
                            // add calls Init again.
                            if (count > 1)
                                break;

                            // Drops the runtime wrapper's reference to the connection point before
                            // the field is cleared.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            // One sink at most is removed per call, even when several match.
                            break;
                        }

                        // index advances only past sinks that did not match, so each is examined
                        // once.
                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_MouseExit, storing the handler in the MouseEnter slot of a new sink.
        /// </summary>
        public void add_MouseEnter(__ScrollbarPlus_MouseEnterEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __ScrollbarPlus_SinkHelper sinkHelper = new __ScrollbarPlus_SinkHelper();
                int cookie = 0;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseEnterDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_MouseExit, matching on the MouseEnter slot.
        /// </summary>
        public void remove_MouseEnter(__ScrollbarPlus_MouseEnterEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;

                if (0 < count)
                {
                    do
                    {
                        __ScrollbarPlus_SinkHelper sinkHelper = (__ScrollbarPlus_SinkHelper)m_aEventSinkHelpers[index];

                        if (sinkHelper.m_MouseEnterDelegate != null && handler.Equals(sinkHelper.m_MouseEnterDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count > 1)
                                break;

                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Creates and advises a sink whose only handler is for Resize.
        /// </summary>
        public void add_Resize(__ScrollbarPlus_ResizeEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __ScrollbarPlus_SinkHelper sinkHelper = new __ScrollbarPlus_SinkHelper();
                int cookie = 0;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ResizeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only the Resize slot; the last removal releases the connection point exactly as
        /// in remove_MouseExit.
        /// </summary>
        public void remove_Resize(__ScrollbarPlus_ResizeEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;

                if (0 < count)
                {
                    do
                    {
                        __ScrollbarPlus_SinkHelper sinkHelper = (__ScrollbarPlus_SinkHelper)m_aEventSinkHelpers[index];

                        if (sinkHelper.m_ResizeDelegate != null && handler.Equals(sinkHelper.m_ResizeDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count > 1)
                                break;

                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Creates and advises a sink whose only handler is for MouseUp.
        /// </summary>
        public void add_MouseUp(__ScrollbarPlus_MouseUpEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __ScrollbarPlus_SinkHelper sinkHelper = new __ScrollbarPlus_SinkHelper();
                int cookie = 0;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseUpDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_MouseUp(__ScrollbarPlus_MouseUpEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;

                if (0 < count)
                {
                    do
                    {
                        __ScrollbarPlus_SinkHelper sinkHelper = (__ScrollbarPlus_SinkHelper)m_aEventSinkHelpers[index];

                        // A sink is found by its MouseUp slot only, so a delegate added through
                        // add_MouseDown is not removed here even if it is the same delegate.
                        if (sinkHelper.m_MouseUpDelegate != null && handler.Equals(sinkHelper.m_MouseUpDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count > 1)
                                break;

                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Creates and advises a sink whose only handler is for MouseMove.
        /// </summary>
        public void add_MouseMove(__ScrollbarPlus_MouseMoveEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __ScrollbarPlus_SinkHelper sinkHelper = new __ScrollbarPlus_SinkHelper();
                int cookie = 0;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink holding this MouseMove handler and tears the connection down when
        /// it was the last sink.
        /// </summary>
        public void remove_MouseMove(__ScrollbarPlus_MouseMoveEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;

                if (0 < count)
                {
                    do
                    {
                        __ScrollbarPlus_SinkHelper sinkHelper = (__ScrollbarPlus_SinkHelper)m_aEventSinkHelpers[index];

                        if (sinkHelper.m_MouseMoveDelegate != null && handler.Equals(sinkHelper.m_MouseMoveDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count > 1)
                                break;

                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Creates and advises a sink whose only handler is for MouseDown.
        /// </summary>
        public void add_MouseDown(__ScrollbarPlus_MouseDownEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __ScrollbarPlus_SinkHelper sinkHelper = new __ScrollbarPlus_SinkHelper();
                int cookie = 0;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseDownDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink holding this MouseDown handler; other sinks keep their cookies
        /// and stay advised.
        /// </summary>
        public void remove_MouseDown(__ScrollbarPlus_MouseDownEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;

                if (0 < count)
                {
                    do
                    {
                        __ScrollbarPlus_SinkHelper sinkHelper = (__ScrollbarPlus_SinkHelper)m_aEventSinkHelpers[index];

                        if (sinkHelper.m_MouseDownDelegate != null && handler.Equals(sinkHelper.m_MouseDownDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count > 1)
                                break;

                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Creates and advises a sink whose only handler is for Scroll.
        /// </summary>
        public void add_Scroll(__ScrollbarPlus_ScrollEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __ScrollbarPlus_SinkHelper sinkHelper = new __ScrollbarPlus_SinkHelper();
                int cookie = 0;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ScrollDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink holding this Scroll handler; a second add of the same handler
        /// needs a second remove.
        /// </summary>
        public void remove_Scroll(__ScrollbarPlus_ScrollEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;

                if (0 < count)
                {
                    do
                    {
                        __ScrollbarPlus_SinkHelper sinkHelper = (__ScrollbarPlus_SinkHelper)m_aEventSinkHelpers[index];

                        if (sinkHelper.m_ScrollDelegate != null && handler.Equals(sinkHelper.m_ScrollDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count > 1)
                                break;

                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Creates and advises a sink whose only handler is for Change.
        /// </summary>
        public void add_Change(__ScrollbarPlus_ChangeEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                __ScrollbarPlus_SinkHelper sinkHelper = new __ScrollbarPlus_SinkHelper();
                int cookie = 0;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ChangeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink holding this Change handler, with the same last-sink teardown as
        /// the other remove methods.
        /// </summary>
        public void remove_Change(__ScrollbarPlus_ChangeEventHandler handler)
        {
            Monitor.Enter(this);

            try
            {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;

                if (0 < count)
                {
                    do
                    {
                        __ScrollbarPlus_SinkHelper sinkHelper = (__ScrollbarPlus_SinkHelper)m_aEventSinkHelpers[index];

                        if (sinkHelper.m_ChangeDelegate != null && handler.Equals(sinkHelper.m_ChangeDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count > 1)
                                break;

                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }

                        index++;
                    } while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Takes the control object; the cast throws InvalidCastException if the object is not a
        /// connection point container. No connection work happens here, since that waits for the
        /// first add.
        /// </summary>
        public __ScrollbarPlus_EventProvider(object objectWithSource)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)objectWithSource;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// Control's default interface, imported from COM. With no InterfaceType attribute it is
    /// treated as dual, so member order sets the vtable slots and must not change.
    /// </summary>
    [ComImport]
    [Guid("96FA2A53-B840-4FCF-A3A6-3028E177E941")]
    [TypeLibType((short)0x10D0)]
    public interface _ScrollbarPlus
    {
        /// <summary>
        /// The properties come first, with the DispIds AxScrollbarPlus gives them; hDC and hWnd
        /// are read-only.
        /// </summary>
        [DispId(1745027084)]
        bool Redraw { get; set; }
        [DispId(1745027083)]
        bool SilentErrors { get; set; }
        [DispId(1745027081)]
        bool UseVisualStyles { get; set; }
        [DispId(1745027080)]
        int hDC { get; }
        [DispId(-515)]
        int hWnd { get; }
        [DispId(-500)]
        bool AutoSize { get; set; }
        [DispId(-514)]
        bool Enabled { get; set; }
        [DispId(1745027079)]
        VBRUN.MousePointerConstants MousePointer { get; set; }
        [DispId(1745027078)]
        stdole.StdPicture MouseIcon { get; set; }
        [DispId(-520)]
        CSLSBAppearanceConstants Appearance { get; set; }
        [DispId(1745027077)]
        int LargeChange { get; set; }
        [DispId(1745027076)]
        int SmallChange { get; set; }
        [DispId(1745027075)]
        int Value { get; set; }
        [DispId(1745027074)]
        int Max { get; set; }
        [DispId(1745027073)]
        int Min { get; set; }
        [DispId(1745027072)]
        CSLSBOrientationConstants Orientation { get; set; }
        /// <summary>
        /// -552 is the stock OLE dispatch ID for the About box, as -550 is for Refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void About();
        /// <summary>
        /// Both parameters have defaults, so a call with no arguments passes sbiSmallChange and 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003000e)]
        void Increment([In] CSLSBIncrementConstants Increment = CSLSBIncrementConstants.sbiSmallChange, [In] int Custom = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030010)]
        void SetValue([In] int Value);
        /// <summary>
        /// Returns the control's result cast to the enum; an integer outside 0 to 4 would arrive as
        /// an unnamed enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030014)]
        CSLSBHitTestConstants GetMouseHitTest();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030017)]
        CSLSBHitTestConstants HitTest([In] int x, [In] int y);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-550)]
        void Refresh();
    }

    /// <summary>
    /// The control's interface as a class type: CoClass lets new ScrollbarPlus() create a
    /// ScrollbarPlusClass. It adds no members of its own.
    /// </summary>
    [ComImport]
    [Guid("96FA2A53-B840-4FCF-A3A6-3028E177E941")]
    [CoClass(typeof(ScrollbarPlusClass))]
    public interface ScrollbarPlus : _ScrollbarPlus, __ScrollbarPlus_Event
    {
    }

    /// <summary>
    /// Subscription side of __ScrollbarPlus: an add_ and a remove_ method per event, as
    /// __ScrollbarPlus_EventProvider implements them.
    /// </summary>
    [ComVisible(false)]
    public interface __ScrollbarPlus_Event
    {
        void add_MouseExit(__ScrollbarPlus_MouseExitEventHandler handler);
        void remove_MouseExit(__ScrollbarPlus_MouseExitEventHandler handler);
        void add_MouseEnter(__ScrollbarPlus_MouseEnterEventHandler handler);
        void remove_MouseEnter(__ScrollbarPlus_MouseEnterEventHandler handler);
        void add_Resize(__ScrollbarPlus_ResizeEventHandler handler);
        void remove_Resize(__ScrollbarPlus_ResizeEventHandler handler);
        void add_MouseUp(__ScrollbarPlus_MouseUpEventHandler handler);
        void remove_MouseUp(__ScrollbarPlus_MouseUpEventHandler handler);
        void add_MouseMove(__ScrollbarPlus_MouseMoveEventHandler handler);
        void remove_MouseMove(__ScrollbarPlus_MouseMoveEventHandler handler);
        void add_MouseDown(__ScrollbarPlus_MouseDownEventHandler handler);
        void remove_MouseDown(__ScrollbarPlus_MouseDownEventHandler handler);
        void add_Scroll(__ScrollbarPlus_ScrollEventHandler handler);
        void remove_Scroll(__ScrollbarPlus_ScrollEventHandler handler);
        void add_Change(__ScrollbarPlus_ChangeEventHandler handler);
        void remove_Change(__ScrollbarPlus_ChangeEventHandler handler);
    }

    /// <summary>
    /// Constants shared with the control. With no explicit values they count from 0 in declaration
    /// order, so reordering or inserting members would change the numbers sent to and received from
    /// it.
    /// </summary>
    [Guid("C0167DBF-A558-4941-83F1-85B7F814CCEF")]
    public enum CSLSBAppearanceConstants
    {
        sbaTraditional,
        sbaFlat,
        sbaTrack3D
    }

    [Guid("E641951F-64B4-400C-994B-2B11AB33EE38")]
    public enum CSLSBHitTestConstants
    {
        /// <summary>
        /// sbhtNone is 0, sbhtThumb 3 and sbhtInnerTrack 4, counted in declaration order.
        /// </summary>
        sbhtNone,
        sbhtScrollUpOrLeft,
        sbhtScrollDownOrRight,
        sbhtThumb,
        sbhtInnerTrack
    }

    [Guid("1377C7C4-F910-43A6-926E-C7D3EB2C9521")]
    public enum CSLSBIncrementConstants
    {
        /// <summary>
        /// Example: sbiMinusSmallChange is 2 here, and that is the number Increment passes to the
        /// control.
        /// </summary>
        sbiSmallChange,
        sbiLargeChange,
        sbiMinusSmallChange,
        sbiMinusLargeChange,
        sbiCustom
    }

    [Guid("7CD4DBC0-80BD-4593-888A-246573C21F0F")]
    public enum CSLSBOrientationConstants
    {
        /// <summary>
        /// sboHorizontal is 0 and sboVertical is 1.
        /// </summary>
        sboHorizontal,
        sboVertical
    }

    /// <summary>
    /// Runtime wrapper for the control's class, so creating it activates the COM object by its
    /// GUID. ComSourceInterfaces names __ScrollbarPlus as the event interface, and the double null
    /// in the string ends that list of interfaces.
    /// </summary>
    [ComImport, ClassInterface((short)0), ComSourceInterfaces("ScrollbarPlusCtl.__ScrollbarPlus\0\0"), Guid("CD6217F2-BD7D-4345-9B6E-DC6B1C5E37C4"), TypeLibType((short)0x24)]
    public class ScrollbarPlusClass : _ScrollbarPlus, ScrollbarPlus, __ScrollbarPlus_Event
    {
        /// <summary>
        /// Extern with InternalCall, so there is no .NET body and each call goes to the COM object
        /// under the same DispId as on _ScrollbarPlus.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-552)]
        public virtual extern void About();
        /// <summary>
        /// Same defaults as on _ScrollbarPlus, so calls through the class or the interface send the
        /// same values when arguments are left out.
        /// </summary>
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Increment([In] CSLSBIncrementConstants Increment = CSLSBIncrementConstants.sbiSmallChange, [In] int Custom = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        public virtual extern void SetValue([In] int Value);
        [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CSLSBHitTestConstants GetMouseHitTest();
        /// <summary>
        /// Passes the integer point to the control and returns its answer as one of the hit test
        /// constants.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030017)]
        public virtual extern CSLSBHitTestConstants HitTest([In] int x, [In] int y);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-550)]
        public virtual extern void Refresh();
        /// <summary>
        /// The properties and the event subscriptions go to the COM object in the same way.
        /// </summary>
        [DispId(1745027084)]
        public virtual extern bool Redraw { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027083)]
        public virtual extern bool SilentErrors { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027081)]
        public virtual extern bool UseVisualStyles { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027080)]
        public virtual extern int hDC { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(-515)]
        public virtual extern int hWnd { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(-500)]
        public virtual extern bool AutoSize { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(-514)]
        public virtual extern bool Enabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027079)]
        public virtual extern VBRUN.MousePointerConstants MousePointer { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027078)]
        public virtual extern stdole.StdPicture MouseIcon { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(-520)]
        public virtual extern CSLSBAppearanceConstants Appearance { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027077)]
        public virtual extern int LargeChange { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027076)]
        public virtual extern int SmallChange { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027075)]
        public virtual extern int Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027074)]
        public virtual extern int Max { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027073)]
        public virtual extern int Min { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027072)]
        public virtual extern CSLSBOrientationConstants Orientation { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_MouseExit(__ScrollbarPlus_MouseExitEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_MouseExit(__ScrollbarPlus_MouseExitEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_MouseEnter(__ScrollbarPlus_MouseEnterEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_MouseEnter(__ScrollbarPlus_MouseEnterEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_Resize(__ScrollbarPlus_ResizeEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_Resize(__ScrollbarPlus_ResizeEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_MouseUp(__ScrollbarPlus_MouseUpEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_MouseUp(__ScrollbarPlus_MouseUpEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_MouseMove(__ScrollbarPlus_MouseMoveEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_MouseMove(__ScrollbarPlus_MouseMoveEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_MouseDown(__ScrollbarPlus_MouseDownEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_MouseDown(__ScrollbarPlus_MouseDownEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_Scroll(__ScrollbarPlus_ScrollEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_Scroll(__ScrollbarPlus_ScrollEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_Change(__ScrollbarPlus_ChangeEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_Change(__ScrollbarPlus_ChangeEventHandler handler);
    }
}
