/*
 * Describes a click-to-edit box with separate show and edit colours, its text, a list index, a
 * state and a selection event.
 */
using System;
using System.Drawing;

namespace Clip.CustomControls.Mini
{
    public interface IClickEdit
    {
        event OnSelectTextBoxEvent OnSelectTextBox;
        Color colorShow { get; set; }
        Color colorEdit { get; set; }
        String DisplayText { get; set; }
        int Index { get; set; }
        EditableTextBox.TextBoxStateType TextBoxState { get; set; }
    }
}
