/*
 * Receives callbacks from the folder-tree component through the __FolderView interface and hands
 * each one to a matching public delegate field, so managed code subscribes by assigning or
 * combining a handler into that field. Every callback method reads its field once through the
 * null-conditional operator, so an unset field turns that callback into a no-op. Arguments passed
 * by ref travel to the handler and back, letting a handler change a value such as cancel or a key
 * code before control returns to the component. The fields are shared, unguarded state that this
 * class sets only in its constructor.
 */
using System.Runtime.InteropServices;

namespace FenviRex
{
    // Wrapper class for the eventsink
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __FolderView_SinkHelper : __FolderView
    {
        /// <summary>
        /// Each field is public so outside code can attach or detach a handler directly, and null
        /// means nobody listens to that event. When several handlers are combined into one field,
        /// they run in order and each sees the ref values left by the one before.
        /// </summary>
        public __FolderView_UpdateEventHandler m_UpdateDelegate;
        public __FolderView_ItemCompleteDragEventHandler m_ItemCompleteDragDelegate;
        public __FolderView_ItemDragDropEventHandler m_ItemDragDropDelegate;
        public __FolderView_ItemDragOverEventHandler m_ItemDragOverDelegate;
        public __FolderView_ItemStartDragEventHandler m_ItemStartDragDelegate;
        public __FolderView_AfterLabelEditEventHandler m_AfterLabelEditDelegate;
        public __FolderView_BeforeLabelEditEventHandler m_BeforeLabelEditDelegate;
        public __FolderView_VScrollEventHandler m_VScrollDelegate;
        public __FolderView_HScrollEventHandler m_HScrollDelegate;
        public __FolderView_CollapseEventHandler m_CollapseDelegate;
        public __FolderView_CollapsingEventHandler m_CollapsingDelegate;
        public __FolderView_ExpandEventHandler m_ExpandDelegate;
        public __FolderView_ExpandingEventHandler m_ExpandingDelegate;
        public __FolderView_SelChangedEventHandler m_SelChangedDelegate;
        public __FolderView_SelChangingEventHandler m_SelChangingDelegate;
        public __FolderView_KeyUpEventHandler m_KeyUpDelegate;
        public __FolderView_KeyPressEventHandler m_KeyPressDelegate;
        public __FolderView_KeyDownEventHandler m_KeyDownDelegate;
        public __FolderView_DblClickEventHandler m_DblClickDelegate;
        public __FolderView_ClickEventHandler m_ClickDelegate;
        public __FolderView_MouseUpEventHandler m_MouseUpDelegate;
        public __FolderView_FolderClickEventHandler m_FolderClickDelegate;
        public __FolderView_MouseDownEventHandler m_MouseDownDelegate;
        public __FolderView_HitTestEventHandler m_HitTestDelegate;
        public __FolderView_MouseMoveEventHandler m_MouseMoveDelegate;
        /// <summary>
        /// This class only sets the cookie to zero in its constructor and never reads it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Being internal, only code in the same assembly can create a sink; every field starts
        /// cleared, so a new sink forwards nothing until a handler is assigned.
        /// </summary>
        internal __FolderView_SinkHelper()
        {
            m_dwCookie = 0;
            m_UpdateDelegate = null;
            m_ItemCompleteDragDelegate = null;
            m_ItemDragDropDelegate = null;
            m_ItemDragOverDelegate = null;
            m_ItemStartDragDelegate = null;
            m_AfterLabelEditDelegate = null;
            m_BeforeLabelEditDelegate = null;
            m_VScrollDelegate = null;
            m_HScrollDelegate = null;
            m_CollapseDelegate = null;
            m_CollapsingDelegate = null;
            m_ExpandDelegate = null;
            m_ExpandingDelegate = null;
            m_SelChangedDelegate = null;
            m_SelChangingDelegate = null;
            m_KeyUpDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyDownDelegate = null;
            m_DblClickDelegate = null;
            m_ClickDelegate = null;
            m_MouseUpDelegate = null;
            m_FolderClickDelegate = null;
            m_MouseDownDelegate = null;
            m_HitTestDelegate = null;
            m_MouseMoveDelegate = null;
        }

        /// <summary>
        /// flags is by ref, so a handler's change to it reaches the component; row1 and row2 go one
        /// way only, and with no handler flags returns unchanged.
        /// </summary>
        public void Update(ref efvUpdate flags, string row1, string row2)
        {
            m_UpdateDelegate?.Invoke(ref flags, row1, row2);
        }

        public void ItemCompleteDrag(int Result)
        {
            m_ItemCompleteDragDelegate?.Invoke(Result);
        }

        /// <summary>
        /// dataObject, dest and button are by ref while Effect is by value, so a handler can
        /// rewrite the first three but only ever holds a copy of Effect.
        /// </summary>
        public void ItemDragDrop(ref object dataObject, ref cFolder dest, int Effect, ref short button)
        {
            m_ItemDragDropDelegate?.Invoke(ref dataObject, ref dest, Effect, ref button);
        }

        /// <summary>
        /// Unlike MouseMove, button, shift, x and y arrive here by value, so changes a handler
        /// makes to them never reach the component.
        /// </summary>
        public void ItemDragOver(ref object dataObject, ref cFolder dest, int Effect, short button, short shift, int x, int y)
        {
            m_ItemDragOverDelegate?.Invoke(ref dataObject, ref dest, Effect, button, shift, x, y);
        }

        public void ItemStartDrag(ref object dataObject, int AllowedEffects)
        {
            m_ItemStartDragDelegate?.Invoke(ref dataObject, AllowedEffects);
        }

        /// <summary>
        /// A handler may set cancel to true or replace newString, for example turning "New Folder"
        /// into "Reports", and the component receives the edited values.
        /// </summary>
        public void AfterLabelEdit(ref bool cancel, ref string newString)
        {
            m_AfterLabelEditDelegate?.Invoke(ref cancel, ref newString);
        }

        /// <summary>
        /// With no handler attached, cancel keeps whatever value the component passed in.
        /// </summary>
        public void BeforeLabelEdit(ref bool cancel)
        {
            m_BeforeLabelEditDelegate?.Invoke(ref cancel);
        }

        public void VScroll()
        {
            m_VScrollDelegate?.Invoke();
        }

        public void HScroll()
        {
            m_HScrollDelegate?.Invoke();
        }

        public void Collapse(ref cFolder folder)
        {
            m_CollapseDelegate?.Invoke(ref folder);
        }

        /// <summary>
        /// The -ing callbacks pass cancel by ref ahead of the folder, so a handler's answer goes
        /// back to the component; Collapse, Expand and SelChanged only report the folder.
        /// </summary>
        public void Collapsing(ref bool cancel, ref cFolder folder)
        {
            m_CollapsingDelegate?.Invoke(ref cancel, ref folder);
        }

        public void Expand(ref cFolder folder)
        {
            m_ExpandDelegate?.Invoke(ref folder);
        }

        public void Expanding(ref bool cancel, ref cFolder folder)
        {
            m_ExpandingDelegate?.Invoke(ref cancel, ref folder);
        }

        public void SelChanged(ref cFolder folder)
        {
            m_SelChangedDelegate?.Invoke(ref folder);
        }

        public void SelChanging(ref bool cancel, ref cFolder folder)
        {
            m_SelChangingDelegate?.Invoke(ref cancel, ref folder);
        }

        /// <summary>
        /// keyCode and shift are by ref, so whatever value the last handler leaves in them is what
        /// the component gets back.
        /// </summary>
        public void KeyUp(ref short keyCode, ref short shift)
        {
            m_KeyUpDelegate?.Invoke(ref keyCode, ref shift);
        }

        public void KeyPress(ref short keyAscii)
        {
            m_KeyPressDelegate?.Invoke(ref keyAscii);
        }

        public void KeyDown(ref short keyCode, ref short shift)
        {
            m_KeyDownDelegate?.Invoke(ref keyCode, ref shift);
        }

        public void DblClick()
        {
            m_DblClickDelegate?.Invoke();
        }

        public void Click()
        {
            m_ClickDelegate?.Invoke();
        }

        public void MouseUp(ref short button, ref short shift, ref int x, ref int y)
        {
            m_MouseUpDelegate?.Invoke(ref button, ref shift, ref x, ref y);
        }

        /// <summary>
        /// Both the folder and the hit-test result are by ref and can be replaced by a handler.
        /// </summary>
        public void FolderClick(ref cFolder folder, ref efvHitTest HitTest)
        {
            m_FolderClickDelegate?.Invoke(ref folder, ref HitTest);
        }

        public void MouseDown(ref short button, ref short shift, ref int x, ref int y)
        {
            m_MouseDownDelegate?.Invoke(ref button, ref shift, ref x, ref y);
        }

        /// <summary>
        /// The parameter HitTest shares the method's name; inside the body the name refers to the
        /// parameter.
        /// </summary>
        public void HitTest(ref cFolder folder, ref efvHitTest HitTest)
        {
            m_HitTestDelegate?.Invoke(ref folder, ref HitTest);
        }

        /// <summary>
        /// As in MouseDown and MouseUp, all four values are by ref and may be rewritten before they
        /// return.
        /// </summary>
        public void MouseMove(ref short button, ref short shift, ref int x, ref int y)
        {
            m_MouseMoveDelegate?.Invoke(ref button, ref shift, ref x, ref y);
        }
    }
}
