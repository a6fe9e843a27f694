/*
 * Declares playlist-manager, menu and sorting callbacks. Most identify their target by a
 * PLMItemVideo or PLMItem reference or by an int index.
 */
using System;


namespace Clip.CustomControls.Mini
{
	public delegate void OnUpdateTextBoxEvent(string newText);
	/// <summary>
	/// This and OnMoveMeEventTwo share a signature but are distinct delegate types, so an instance
	/// of one cannot be assigned to the other without wrapping.
	/// </summary>
	public delegate void OnMoveMeEvent(PLMItemVideo IV, bool MoveForward);
	public delegate void OnMoveMeEventTwo(PLMItemVideo IV, bool MoveForward);
	public delegate void OnDeleteItemEvent(PLMItemVideo IV);
  public delegate void OnDeleteSinglePlayListEvent(PLMItem plmItem);
	public delegate void OnExpandOrCollapsePlayListEvent(int index, bool expand);
	public delegate void OnExpandClickEvent(Object sender, EventArgs e);
  public delegate void OnVideoClipsUpdateEvent(int theIndex);
	public delegate void OnTopMenuAction(ClipMaster.TopMenuActionsType ActionType);
	public delegate void OnSortActionEvent(FolderSectionInfoBar.SortActiveType ST);
	public delegate void OnGoToSourceDirectoryHandler(string folderPath);
}
