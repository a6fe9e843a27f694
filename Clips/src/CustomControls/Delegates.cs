/*
 * Declares the custom controls' callback signatures. Some keep the standard (sender, EventArgs)
 * shape, while others pass only a path, a flag, a state or a menu position.
 */
using System;

using Clip.CustomControls.Mini;



namespace Clip.CustomControls {
  public delegate void OnCheckedStateChange(object sender, EventArgs e);
  public delegate void OnClickStandardPopupHandler(object sender, EventArgs e, string FilePath, string FileName);
	/// <summary>
	/// The new state uses the nested EditableTextBox.TextBoxStateType, which is why the Mini
	/// namespace is imported.
	/// </summary>
	public delegate void OnSelectThumbTextBoxEvent(object sender, EditableTextBox.TextBoxStateType newState);
	public delegate void OnKillInplacePlayerHandler();
	public delegate void ClickThumbPicVideoHandler(string filePathName);
  public delegate void OnHistoryActiveFolderChangeEvent(string newFolderPath);
	public delegate void OnExpandContractEvent(Object sender, EventArgs e);
	public delegate void OnPopUpVideoHandler(string filePathName);
	public delegate void OnPopUpCloseHandler(Object sender, EventArgs e);
	public delegate void OnPlayInPlaceEvent(Object sender, EventArgs e);
  public delegate void OpenToAttachedPopupEvent(string filePathName);
		
	/// <summary>
	/// Names the header drop-down through HeaderCtrl's nested TypeTopMenuDropDown and gives its
	/// placement as a Point.
	/// </summary>
	public delegate void OnMenuDropDownEvent(HeaderCtrl.TypeTopMenuDropDown whichDropDown, System.Drawing.Point putMeWhere);
}
