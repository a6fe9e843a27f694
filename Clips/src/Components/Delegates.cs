/*
 * Declares callback signatures for main-form, popup, thumbnail and playlist notifications.
 */
using System;
using System.Drawing;

using CYSADEX.Clips;

namespace Clip.Components
{
	public delegate void OnSetMainFormActiveHandler(); 
  public delegate void OnClearThumbViewer();
	public delegate void OnAttachedPopupResizeEvent(Size attachedPopupSize);
	/// <summary>
	/// Carries the attached popup's left and top as separate ints rather than a Point.
	/// </summary>
	public delegate void OnDoMoveMainFormHandler(int AttachedPopupLeft, int AttachedPopupTop);
  public delegate void OnReceiveAttachedPopupNotVisibleEvent(bool visible);
  public delegate void OnReceivedFromPopupNewThumbEvent(CYSADEX.Clips.FileInfo fileInfo);
  public delegate void OnReadyToDoInitialThumbViewerLoad(object sender, EventArgs e);
  /// <summary>
  /// Each update carries the file name, image and duration as a double, with width and height
  /// combined in one string.
  /// </summary>
  public delegate void OnNewImageUpdateEventHandeler(string videoFileName, Image image, double duration, string widthHeight);
  public delegate void OnPlayListUpdateHandler(string FilePathName);
	public delegate void OnPlayListNewHandler(string FileName);
}
