/*
 * Subscribes and unsubscribes .NET delegates for each of the component's events. Every delegate is
 * wrapped in its own __FolderView_SinkHelper, and that helper is registered with one connection
 * point, found through the container passed to the constructor. The connection point and the
 * helper list are created together by Init on the first add_ call, and both are dropped when the
 * last helper of any event is removed, so a later add_ starts over. Each helper records its cookie
 * and sets one delegate field, and the matching remove_ method finds the helper by that field and
 * passes the cookie to Unadvise. Every add_ and remove_ call locks the provider instance, so the
 * list and the connection point change together under one lock. Warning 1591, about public members
 * without XML documentation, is switched off for the file.
 */
#pragma warning disable 1591

namespace FenviRex
{

    /// <summary>
    /// Источник событий __FolderView_Event
    /// </summary>
    internal sealed partial class __FolderView_EventProvider : global::FenviRex.__FolderView_Event, global::System.IDisposable
    {
        /// <summary>
        /// Container passed to the constructor. Init asks it for the connection point each time the
        /// link is rebuilt, so it must stay usable for the life of the provider; no add_ or remove_
        /// method clears it.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per add_ call that got a cookie, each a helper holding that cookie and one
        /// delegate. It is null before the first add_ and again after the last remove_, and its
        /// size before a removal decides whether the connection point is released.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the event interface. Null means no link is open, and every add_
        /// method checks exactly that to decide whether to call Init; it is set and cleared
        /// together with the helper list.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Opens the link: asks the container for the connection point matching eventGuid, then
        /// starts an empty helper list. Every add_ method calls it under the provider lock and only
        /// while m_ConnectionPoint is null, so a list that still holds advised cookies is not
        /// replaced by it.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.UCOMIConnectionPoint tmp;
            // The GUID identifies the outgoing event interface whose connection point is requested
            // from the container; the lookup depends on it matching the component's event
            // interface exactly.
            System.Guid eventGuid =
                new System.Guid(0xFD42B9AB, 0x0885, 0x11D7, 0xBF, 0x85, 0x44, 0x45, 0x53, 0x54, 0x00, 0x00);
            // The lookup runs before anything is assigned, so if it throws, m_ConnectionPoint
            // stays null and the next add_ call simply tries the lookup again.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventGuid, out tmp);
            m_ConnectionPoint = (global::System.Runtime.InteropServices.UCOMIConnectionPoint)tmp;
            // The list is created only here, so it exists exactly while a connection point is
            // held; removing the last helper sets both back to null.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes a handler to the Update event: opens the link if needed, advises a fresh
        /// helper and records it. Each call makes its own helper and cookie, so adding the same
        /// handler twice gives two advised helpers, and each remove_Update call undoes only one of
        /// them.
        /// </summary>
        public void add_Update(global::FenviRex.__FolderView_UpdateEventHandler eventHandler)
        {
            // Locks on the provider itself; the Monitor.Exit in finally releases it even when Init
            // or Advise throws, so one failed subscription does not block later add_ or remove_
            // calls.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // Null here means either nothing was ever subscribed or the last subscription was
                // removed; both cases rebuild the connection point and the list through Init.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // A new helper for every subscription, even when helpers for this or other events
                // already exist; the connection point holds each advised helper as a separate
                // sink.
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                // Advise registers the helper as a sink and returns the cookie that Unadvise needs
                // later. If it throws, the lines below do not run and the helper never enters the
                // list, so the list holds only helpers that got a cookie.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // The cookie is kept on the helper because remove_Update finds the helper by its
                // delegate, not by cookie, and then has to pass this cookie to Unadvise.
                eventSinkHelper.m_dwCookie = cookie;
                // Only the Update field is set on this helper, which is what lets remove_Update
                // tell Update helpers apart from those of other events in the shared list.
                eventSinkHelper.m_UpdateDelegate = eventHandler;
                // Added last, so the list grows only after Advise has returned a cookie.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes one Update handler: finds the first helper whose Update delegate equals the
        /// given one, drops it from the list and unadvises its cookie. If nothing matches,
        /// including when the handler passed is null, nothing changes. When that helper was the
        /// only entry in the whole list, the connection point is released and both fields are
        /// cleared.
        /// </summary>
        public void remove_Update(global::FenviRex.__FolderView_UpdateEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // The count is taken once, before any removal, and covers helpers of all events.
                // The loop stops at the first match, so the old bound is never used after RemoveAt
                // shifts the list.
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    // The null check skips helpers made for other events, whose Update field is
                    // unset. Delegate Equals compares target and method, so a different delegate
                    // instance built from the same object and method still matches.
                    if ((eventSinkHelper.m_UpdateDelegate != null) && (eventSinkHelper.m_UpdateDelegate.Equals(eventHandler)))
                    {
                        // The helper leaves the list before Unadvise is called, and the index
                        // found by the loop is used directly, so no second search is needed.
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Hands back the cookie stored by add_Update so the connection point drops
                        // this helper as a sink.
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // eventSinkCount is the size before RemoveAt, so a value of 1 or less
                        // means the list is now empty. Example: helpers for Update and Click give
                        // a count of 2; removing Update leaves Click and keeps the link, then
                        // removing Click sees a count of 1 and releases it.
                        if (eventSinkCount <= 1)
                        {
                            // ReleaseComObject drops the runtime wrapper's reference to the
                            // connection point, since no helper is advised on it any more.
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Both fields go null together, so the next add_ call of any event
                            // sees no link and rebuilds the connection point and a fresh list
                            // through Init.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Only the first matching helper is removed, so a handler added twice
                        // needs two remove calls.
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to ItemCompleteDrag the same way add_Update does, storing the handler in
        /// m_ItemCompleteDragDelegate. Because the helper list is shared, this one subscription is
        /// enough to keep the connection point open for every other event.
        /// </summary>
        public void add_ItemCompleteDrag(global::FenviRex.__FolderView_ItemCompleteDragEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The helper carries only this delegate; remove_ItemCompleteDrag relies on that
                // field being set to find it again.
                eventSinkHelper.m_ItemCompleteDragDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first helper whose m_ItemCompleteDragDelegate equals the handler. Helpers
        /// for other events are passed over because that field is null on them, and the connection
        /// point is released only when this helper was the last of any kind.
        /// </summary>
        public void remove_ItemCompleteDrag(global::FenviRex.__FolderView_ItemCompleteDragEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_ItemCompleteDragDelegate != null) && (eventSinkHelper.m_ItemCompleteDragDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // Example: with only this one helper in the list, eventSinkCount is 1, so
                        // after Unadvise the point is released and the next add_ call of any event
                        // runs Init again.
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to ItemDragDrop. Init runs here only when no subscription of any kind is
        /// open, so whichever add_ call comes first pays for the connection point lookup.
        /// </summary>
        public void add_ItemDragDrop(global::FenviRex.__FolderView_ItemDragDropEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                // The cookie from this Advise is the only value later able to undo this
                // subscription, which is why it is copied onto the helper straight away.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ItemDragDropDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes an ItemDragDrop handler. Passing a handler that was never added leaves the
        /// list, the cookies and the connection point untouched, because no helper matches.
        /// </summary>
        public void remove_ItemDragDrop(global::FenviRex.__FolderView_ItemDragDropEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_ItemDragDropDelegate != null) && (eventSinkHelper.m_ItemDragDropDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // The release depends on the total number of helpers, not on how many
                        // ItemDragDrop helpers there were, so removing the last ItemDragDrop
                        // handler keeps the link while other events are subscribed.
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to ItemDragOver with its own helper and cookie. ItemDragOver helpers sit in
        /// the same list as all others, in the order their add_ calls finished.
        /// </summary>
        public void add_ItemDragOver(global::FenviRex.__FolderView_ItemDragOverEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ItemDragOverDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Searches ItemDragOver helpers in list order, so when the same handler was added several
        /// times, the earliest subscription is undone first.
        /// </summary>
        public void remove_ItemDragOver(global::FenviRex.__FolderView_ItemDragOverEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_ItemDragOverDelegate != null) && (eventSinkHelper.m_ItemDragOverDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to ItemStartDrag. The lock taken here is the one every remove_ method takes,
        /// so this subscription cannot interleave with a last-handler release and land in a list
        /// that is being set to null.
        /// </summary>
        public void add_ItemStartDrag(global::FenviRex.__FolderView_ItemStartDragEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ItemStartDragDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes an ItemStartDrag handler, matching on m_ItemStartDragDelegate only; the
        /// cookie passed to Unadvise comes from the matched helper, not from the caller.
        /// </summary>
        public void remove_ItemStartDrag(global::FenviRex.__FolderView_ItemStartDragEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_ItemStartDragDelegate != null) && (eventSinkHelper.m_ItemStartDragDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to AfterLabelEdit. The handler goes into m_AfterLabelEditDelegate on a helper
        /// that carries no other delegate, so there is one helper per handler per event.
        /// </summary>
        public void add_AfterLabelEdit(global::FenviRex.__FolderView_AfterLabelEditEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_AfterLabelEditDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes an AfterLabelEdit handler by delegate equality. Callers never see or pass
        /// cookies; the cookie is read from the helper that matched.
        /// </summary>
        public void remove_AfterLabelEdit(global::FenviRex.__FolderView_AfterLabelEditEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_AfterLabelEditDelegate != null) && (eventSinkHelper.m_AfterLabelEditDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // Example: Click and AfterLabelEdit subscribed give a count of 2; removing
                        // AfterLabelEdit keeps the link open, since 2 is greater than 1.
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to BeforeLabelEdit. If Advise throws, the exception leaves this method after
        /// the lock is released and no helper is recorded, while a connection point that Init
        /// opened just before stays in place for later calls.
        /// </summary>
        public void add_BeforeLabelEdit(global::FenviRex.__FolderView_BeforeLabelEditEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_BeforeLabelEditDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a BeforeLabelEdit handler. The search runs over the whole shared list, so
        /// its cost grows with the total number of subscriptions across all events.
        /// </summary>
        public void remove_BeforeLabelEdit(global::FenviRex.__FolderView_BeforeLabelEditEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_BeforeLabelEditDelegate != null) && (eventSinkHelper.m_BeforeLabelEditDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to VScroll. Like every add_ method, it does not look for an identical handler
        /// already in the list, so duplicates are kept as separate advised helpers.
        /// </summary>
        public void add_VScroll(global::FenviRex.__FolderView_VScrollEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_VScrollDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a VScroll handler. Removal is by equality, so a handler made from the same
        /// object and method as the subscribed one works even if it is a different delegate
        /// instance.
        /// </summary>
        public void remove_VScroll(global::FenviRex.__FolderView_VScrollEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_VScrollDelegate != null) && (eventSinkHelper.m_VScrollDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to HScroll, keeping the handler in m_HScrollDelegate and the cookie returned
        /// by Advise in m_dwCookie on the same helper.
        /// </summary>
        public void add_HScroll(global::FenviRex.__FolderView_HScrollEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_HScrollDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes an HScroll handler. A VScroll helper holding an equal delegate does not
        /// match, since only m_HScrollDelegate is compared here.
        /// </summary>
        public void remove_HScroll(global::FenviRex.__FolderView_HScrollEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_HScrollDelegate != null) && (eventSinkHelper.m_HScrollDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to Collapse. The cookie variable starts at 0 only as a placeholder for the
        /// out parameter; the value stored on the helper is the one Advise returns.
        /// </summary>
        public void add_Collapse(global::FenviRex.__FolderView_CollapseEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_CollapseDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a Collapse handler. After the last helper of any event goes, the connection
        /// point is released and its field set to null, so the released object is not used again by
        /// this provider.
        /// </summary>
        public void remove_Collapse(global::FenviRex.__FolderView_CollapseEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_CollapseDelegate != null) && (eventSinkHelper.m_CollapseDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to Collapsing with a new helper whose m_CollapsingDelegate holds the handler;
        /// a Collapse subscription for the same handler is a separate helper with its own cookie.
        /// </summary>
        public void add_Collapsing(global::FenviRex.__FolderView_CollapsingEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_CollapsingDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a Collapsing handler. Only helpers with m_CollapsingDelegate set are
        /// compared, so removing it never touches the Collapse subscription of the same handler.
        /// </summary>
        public void remove_Collapsing(global::FenviRex.__FolderView_CollapsingEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_CollapsingDelegate != null) && (eventSinkHelper.m_CollapsingDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to Expand. The helper is advised before it is added to the list, so a failure
        /// in Advise leaves the list exactly as it was.
        /// </summary>
        public void add_Expand(global::FenviRex.__FolderView_ExpandEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ExpandDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes an Expand handler. With helpers for Expand, Expanding and Click in the list
        /// (count 3), removing Expand leaves two entries and keeps the connection point open.
        /// </summary>
        public void remove_Expand(global::FenviRex.__FolderView_ExpandEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_ExpandDelegate != null) && (eventSinkHelper.m_ExpandDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to Expanding through the same lock, Init check, Advise and record sequence as
        /// every other add_ method, with the handler kept in m_ExpandingDelegate.
        /// </summary>
        public void add_Expanding(global::FenviRex.__FolderView_ExpandingEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ExpandingDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes an Expanding handler; only the first equal m_ExpandingDelegate is removed,
        /// and any later duplicates stay advised.
        /// </summary>
        public void remove_Expanding(global::FenviRex.__FolderView_ExpandingEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_ExpandingDelegate != null) && (eventSinkHelper.m_ExpandingDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // Example: if Expanding was the only subscription, eventSinkCount is 1,
                        // the point is released, and both fields return to the state they had
                        // before the first add_.
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to SelChanged; the handler is stored in m_SelChangedDelegate on a helper that
        /// is then added to the shared list.
        /// </summary>
        public void add_SelChanged(global::FenviRex.__FolderView_SelChangedEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_SelChangedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a SelChanged handler; a SelChanging helper with an equal delegate is a
        /// different entry and is not removed by this call.
        /// </summary>
        public void remove_SelChanged(global::FenviRex.__FolderView_SelChangedEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_SelChangedDelegate != null) && (eventSinkHelper.m_SelChangedDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to SelChanging. If the connection point was released by an earlier last
        /// remove_, this call rebuilds it through Init before advising.
        /// </summary>
        public void add_SelChanging(global::FenviRex.__FolderView_SelChangingEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_SelChangingDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a SelChanging handler. After RemoveAt the loop breaks at once, so later
        /// entries, now shifted down by one, are not examined.
        /// </summary>
        public void remove_SelChanging(global::FenviRex.__FolderView_SelChangingEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_SelChangingDelegate != null) && (eventSinkHelper.m_SelChangingDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to KeyUp, adding one more helper and cookie to the shared list and opening
        /// the link first if it is closed.
        /// </summary>
        public void add_KeyUp(global::FenviRex.__FolderView_KeyUpEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_KeyUpDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a KeyUp handler. A null handler matches nothing, because Equals with a null
        /// argument is false, so the call then does nothing.
        /// </summary>
        public void remove_KeyUp(global::FenviRex.__FolderView_KeyUpEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_KeyUpDelegate != null) && (eventSinkHelper.m_KeyUpDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to KeyPress; the handler lives in m_KeyPressDelegate and the helper stays
        /// advised until remove_KeyPress finds it or the whole link is released.
        /// </summary>
        public void add_KeyPress(global::FenviRex.__FolderView_KeyPressEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_KeyPressDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a KeyPress handler, comparing only m_KeyPressDelegate, so KeyDown and KeyUp
        /// subscriptions of the same handler remain in place.
        /// </summary>
        public void remove_KeyPress(global::FenviRex.__FolderView_KeyPressEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_KeyPressDelegate != null) && (eventSinkHelper.m_KeyPressDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to KeyDown with a separate helper; the three key events each need their own
        /// add_ call, even for one shared handler.
        /// </summary>
        public void add_KeyDown(global::FenviRex.__FolderView_KeyDownEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_KeyDownDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a KeyDown handler. The helper list is null while no subscription of any
        /// event is open, and the call then does nothing.
        /// </summary>
        public void remove_KeyDown(global::FenviRex.__FolderView_KeyDownEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_KeyDownDelegate != null) && (eventSinkHelper.m_KeyDownDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to DblClick; advising happens under the provider lock, so the cookie and the
        /// list entry are recorded before any remove_ call can look for them.
        /// </summary>
        public void add_DblClick(global::FenviRex.__FolderView_DblClickEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_DblClickDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a DblClick handler; a Click subscription of the same handler is stored in
        /// m_ClickDelegate on another helper and is not affected.
        /// </summary>
        public void remove_DblClick(global::FenviRex.__FolderView_DblClickEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_DblClickDelegate != null) && (eventSinkHelper.m_DblClickDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to Click, storing the handler in m_ClickDelegate on a fresh helper and
        /// recording the cookie that Advise returns.
        /// </summary>
        public void add_Click(global::FenviRex.__FolderView_ClickEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ClickDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a Click handler. If Click was one of several subscriptions, only its helper
        /// is unadvised and the connection point stays open for the rest.
        /// </summary>
        public void remove_Click(global::FenviRex.__FolderView_ClickEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_ClickDelegate != null) && (eventSinkHelper.m_ClickDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // Example: Click, MouseUp and MouseDown subscribed give a count of 3, so
                        // removing Click leaves the point open; it closes only when a removal
                        // starts from a count of 1.
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to MouseUp with its own helper and cookie in the shared list.
        /// </summary>
        public void add_MouseUp(global::FenviRex.__FolderView_MouseUpEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_MouseUpDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a MouseUp handler by matching m_MouseUpDelegate, then unadvises the cookie
        /// taken from that helper.
        /// </summary>
        public void remove_MouseUp(global::FenviRex.__FolderView_MouseUpEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_MouseUpDelegate != null) && (eventSinkHelper.m_MouseUpDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to FolderClick; its helper counts toward the shared list size that decides
        /// when the connection point is released.
        /// </summary>
        public void add_FolderClick(global::FenviRex.__FolderView_FolderClickEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_FolderClickDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a FolderClick handler; a Click subscription with the same handler is
        /// unaffected, since only m_FolderClickDelegate is compared.
        /// </summary>
        public void remove_FolderClick(global::FenviRex.__FolderView_FolderClickEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_FolderClickDelegate != null) && (eventSinkHelper.m_FolderClickDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to MouseDown, opening the connection point through Init if no subscription is
        /// currently open.
        /// </summary>
        public void add_MouseDown(global::FenviRex.__FolderView_MouseDownEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_MouseDownDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a MouseDown handler. The loop bound is the list size read before the
        /// search, which stays correct because the loop exits right after the one RemoveAt.
        /// </summary>
        public void remove_MouseDown(global::FenviRex.__FolderView_MouseDownEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_MouseDownDelegate != null) && (eventSinkHelper.m_MouseDownDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to HitTest, keeping the handler in m_HitTestDelegate on its own advised
        /// helper.
        /// </summary>
        public void add_HitTest(global::FenviRex.__FolderView_HitTestEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_HitTestDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a HitTest handler; with no matching helper the loop ends without any
        /// Unadvise or release.
        /// </summary>
        public void remove_HitTest(global::FenviRex.__FolderView_HitTestEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_HitTestDelegate != null) && (eventSinkHelper.m_HitTestDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to MouseMove through the same lock, Init check, Advise and record sequence as
        /// the other add_ methods.
        /// </summary>
        public void add_MouseMove(global::FenviRex.__FolderView_MouseMoveEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::FenviRex.__FolderView_SinkHelper eventSinkHelper = new global::FenviRex.__FolderView_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_MouseMoveDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes a MouseMove handler; as with every remove_ method, the connection point is
        /// released only when the removed helper was the list's last entry.
        /// </summary>
        public void remove_MouseMove(global::FenviRex.__FolderView_MouseMoveEventHandler eventHandler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                int eventSinkCount = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < eventSinkCount; i++)
                {
                    global::FenviRex.__FolderView_SinkHelper eventSinkHelper =
                        (global::FenviRex.__FolderView_SinkHelper)m_aEventSinkHelpers[i];
                    if ((eventSinkHelper.m_MouseMoveDelegate != null) && (eventSinkHelper.m_MouseMoveDelegate.Equals(eventHandler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        // The cookie passed here is the one stored by add_MouseMove for this
                        // helper, so only this one subscription is dropped.
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (eventSinkCount <= 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stops after one removal, so a MouseMove handler added twice stays
                        // subscribed once after this call.
                        break;
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container: no connection point is looked up and nothing is advised until
        /// the first add_ call. The cast requires the object to support
        /// UCOMIConnectionPointContainer and fails here, at construction, if it does not.
        /// </summary>
        public __FolderView_EventProvider(object connectionContainer)
        {
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.UCOMIConnectionPointContainer)connectionContainer;
        }

        /// <summary>
        /// Calls SuppressFinalize so the garbage collector does not run a finalizer for this
        /// object.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }

    } // __FolderView_EventProvider class

}
