/*
 * Declares the callback signatures that the mini player's playlist, list elements and editable
 * text boxes share. Handlers receive file paths, list positions, commands, move directions, mute
 * flags or text-box states. None of them returns a value, so a subscriber can only answer by
 * making its own calls.
 */
using System;

namespace Clip.CustomControls.Mini
{
    /// <summary>
    /// Carries the current file's path and name, its position in the list and the list's length.
    /// </summary>
    public delegate void OnChangeToPlayListStatus(string CurrentFilePath, string CurrentFileName, int IndexInList, int ListCount);
    public delegate void OnCommand(PlayList.CommandsType Command);
    public delegate void OnDeletePlayListItemEvent(string FilePathName);
    public delegate void OnNewActivePlayerListItem(string FilePathName);
    public delegate void OnPlayListUpdateHandler(string FilePathName);
    public delegate void OnUpdatePlayListStatusHandler();

    public delegate void OnElementNewActivePlayerFile(string FileNamePath);
    public delegate void OnPlayListNewHandler(string FileName);
    /// <summary>
    /// These two use the standard sender and EventArgs pattern, unlike the other signatures here.
    /// </summary>
    public delegate void OnDeletePlayListElementEventHandeler(object sender, System.EventArgs e);
    public delegate void OnSelectPlayListElementEventHandeler(object sender, System.EventArgs e);
    /// <summary>
    /// Passes the element together with a direction value of the MoveMe type declared on
    /// PlayListElement.
    /// </summary>
    public delegate void OnMoveElement(PlayListElement PLE, PlayListElement.MoveMe UpOrDown);

    public delegate void OnTest(int which);
    public delegate void OnNewActionEventHandeler(ClipsPopup.PopVideoForm.ActionType Action);
    public delegate void OnMuteChangeEvent(bool Mute);
    /// <summary>
    /// Pairs the text box's index with the state it is moving into.
    /// </summary>
    public delegate void OnSelectTextBoxEvent(int index,EditableTextBox.TextBoxStateType newState);
    /// <summary>
    /// Passes both the playlist file name and the old one, so a handler can compare them.
    /// </summary>
    public delegate void OnSaveEditHandler(string playListFileName, string oldFileName);
}
