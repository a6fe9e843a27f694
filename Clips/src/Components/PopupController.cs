/*
 * Launches popup player processes, tracks them in the shared global lists, and exchanges typed
 * messages with them over a single named copy-data channel. A host must first set ClipMaster and
 * call PopupController_LoadCopyData with a window handle; until then every send fails and is
 * silently dropped. Open requests either start a new player process with a pipe-delimited argument
 * string or, in single-popup mode, forward the file or playlist to the most recently tracked
 * popup. Incoming messages are dispatched by their command string to update saved popup settings,
 * maintain the tracking lists, reply to the sender, or raise the public events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Timers;
using CYSADEX;
using CYSADEX.Components;
using CYSADEX.Components.InterProcess;
using CYSADEX.Components.InterProcess.Win32;

namespace Clip.Components
{
	//*****************************************************
	// Class Name: PopupController
	// Description: Used to handle passing data between seperate Clip processes.
	//*****************************************************

	public class PopupController
	{
		/// <summary>
		/// Must be assigned before any other member is used, since nearly every method reads its
		/// GlobalValues, MainForm or session GUID.
		/// </summary>
		public ClipMaster ClipMaster;

		/// <summary>
		/// These events are invoked directly from the receive handler with no null check, so each
		/// needs a subscriber before a popup can send the matching command.
		/// </summary>
		public event OnReceivedFromPopupNewThumbEvent OnReceivedFromPopupNewThumb;
		public event OnAttachedPopupResizeEvent OnAttachedPopupResize;
		public event OnReceiveAttachedPopupNotVisibleEvent OnReceiveAttachedPopupNotVisible;
		public event OnPlayListNewHandler OnPlayListNew;
		public event OnPlayListUpdateHandler OnPlayListUpdate;
		public event OnDoMoveMainFormHandler OnDoMoveMainForm;
		public event OnSetMainFormActiveHandler OnSetMainFormActive;
		#region Private Variables

		/// <summary>
		/// Stays null until PopupController_LoadCopyData runs; both send overloads depend on it.
		/// </summary>
		private CopyData copyData = null;
		/// <summary>
		/// Generated once per controller instance; the location handler compares incoming popup IDs
		/// against it to decide whether to copy the attached popup's state into the saved settings.
		/// </summary>
		private string guidAttachedPopup = Guid.NewGuid().ToString();
		/// <summary>
		/// Carries the cascade position between GetPopupPosition calls; a zero in either coordinate
		/// acts as the "not yet placed" marker.
		/// </summary>
		private Point popupLastPosition = new Point();

		#endregion Private Variables

		#region Public Members

		public string GUIDAttachedPopup
		{
			get { return guidAttachedPopup; }
		}

		public bool EnableInterProcessMessages = false;
		/// <summary>
		/// Returned verbatim to any popup that asks for its playlist through the callback command,
		/// so it must be set before a callback launch.
		/// </summary>
		public string CallPlaylistBackXML = String.Empty;
		public string CallBackGUIDID = String.Empty;

		public int DeskTopWidth
		{
			get
			{
				// Uses the screen that contains (0,0), so a popup on another monitor is still
				// checked against that screen's size.
				return System.Windows.Forms.Screen.GetBounds(new Point(0, 0)).Width;
			}
		}

		public int DeskTopHeight
		{
			get
			{
				return System.Windows.Forms.Screen.GetBounds(new Point(0, 0)).Height;
			}
		}

		#endregion Public Members

		#region Construction and Destruction

		public PopupController()
		{
		}

		#endregion Construction and Destruction

		#region Methods

		#region Public Methods

		public void LaunchAttachedPopup(int left, int top)
		{
		}

		public void MovePopup(int mainFormRight, int mainFormTop)
		{
			if (!EnableInterProcessMessages)
			{
				return;
			}
		}

		public void PopupController_LoadCopyData(IntPtr handel)
		{
			// Replaces any earlier instance, so calling this twice discards the previous channel
			// and handler.
			copyData = new CopyData();
			copyData.AssignHandle(handel);
			copyData.Channels.Add("DataClassVP");
			copyData.DataReceived += new CYSADEX.Components.InterProcess.Win32.DataReceivedEventHandler(InterProcess_CopyData_DataReceived);
		}

		public void CloseAllPopups()
		{
			// Sent with no popup ID, so it goes to every listener on the channel.
			DataClassVP dcvp = new DataClassVP("[ClosePopup]");
			InterProcess_SendDataItem(dcvp);
		}

		/// <summary>
		/// Adds to both global lists in step; the removal handler keeps them paired by deleting the
		/// same GUID from each.
		/// </summary>
		public void AddPopupToTracking(string newGUID)
		{
			ClipMaster.GlobalValues.ListPopupGUID.Add(newGUID);
			OpenPopupData Node = new OpenPopupData();
			Node.GUID_PopupID = newGUID;
			ClipMaster.GlobalValues.ListPopupData.Add(Node);
		}

		public string GetLastOpenPopupGUID()
		{
			if (ClipMaster.GlobalValues.ListPopupGUID.Count == 0)
			{
				return String.Empty;
			}
			// The last entry is the most recently added popup, which single-popup mode treats as
			// the one to reuse.
			int CountToGet = ClipMaster.GlobalValues.ListPopupGUID.Count - 1;
			string ReturnGUID = (string)ClipMaster.GlobalValues.ListPopupGUID[CountToGet];
			return ReturnGUID;
		}

		public Point GetPopupPosition()
		{
			Point newPosition = new Point();
			int LeftPadding = 20;
			// A quarter of the saved popup height, e.g. 240 gives a vertical step of 60.
			int TopPadding = Convert.ToInt32(ClipMaster.GlobalValues.SAVEXML_PopVideoHeight / 4F);

			OpenPopupData mPopInfo = null;
				int CountToGet = 0;
				// CountToGet is fixed at 0, so the first tracked popup always supplies the
				// reference size; callers add the new popup to tracking first, so the list has at
				// least one entry here.
				mPopInfo = (OpenPopupData)ClipMaster.GlobalValues.ListPopupData[CountToGet];


				// Set Start Position At First Open
				if (!ClipMaster.GlobalValues.SAVEXML_FlyoutVisible && CountToGet == 0)
				{
					// With CountToGet always 0, the base point depends only on whether the flyout
					// is visible: the main form's top-right corner, or that corner pushed down by
					// the reference popup's height.
					newPosition.Y = ClipMaster.MainForm.Top;
					newPosition.X = ClipMaster.MainForm.Right;
				}
				else
				{
					newPosition.X = ClipMaster.MainForm.Right;
					newPosition.Y = ClipMaster.MainForm.Top + mPopInfo.Size.Height; // Force from Flyout Left Column
				}

				// Set Offset From Last
				if (this.popupLastPosition.X == 0 || this.popupLastPosition.Y == 0)
				{
					// Example: main form right 800 and top 100 with the flyout hidden give a base
					// of (800,100), so the first popup lands at (810,110).
					this.popupLastPosition.X = newPosition.X + 10;
					this.popupLastPosition.Y = newPosition.Y + 10;
				}
				else
				{
					// Each later popup steps 20 right and TopPadding down, e.g. (810,110) becomes
					// (830,170) when the height is 240.
					this.popupLastPosition.X = this.popupLastPosition.X + LeftPadding;
					this.popupLastPosition.Y = this.popupLastPosition.Y + TopPadding;
				}

				// Wraps the cascade back to the base row once it has moved a full reference-popup
				// height below the base, or if it sits above it.
				if (this.popupLastPosition.Y >= (newPosition.Y + mPopInfo.Size.Height) || this.popupLastPosition.Y < newPosition.Y)
				{
					this.popupLastPosition.Y = newPosition.Y;
				}

				// Resync To Left On New Spot out of bounds
					if (mPopInfo != null)
					{	
						// Keeps a whole popup plus a 5-pixel margin on the screen: on a 1080-high
						// desktop with height 240, any Y from 835 upward is reset to the base Y
						// plus 15.
						if ((popupLastPosition.Y + ClipMaster.GlobalValues.SAVEXML_PopVideoHeight + 5) >= DeskTopHeight)
						{
							popupLastPosition.Y = (newPosition.Y + 15);
						}

						if (popupLastPosition.X + ClipMaster.GlobalValues.SAVEXML_PopVideoWidth + 5 >= DeskTopWidth)
						{
							// Same rule for width: X goes back to the base X plus 15 when the
							// popup's right edge would reach the desktop width.
							popupLastPosition.X = (newPosition.X + 15);
						}
					}

			// The value returned is the shared field itself, so the next call continues from this
			// point.
			return popupLastPosition;
		}

		public string OpenVideoPopup(string filePath, string fileName)
		{
			// If MultiplePopups is set to true we need to get a new GUID
			// If its false we need to get the latest GUID
			// If there connt files open go ahead and launch
			// If the mFileName != "" send the file to the popup

			string newGUID = Guid.NewGuid().ToString();
			bool mGoNext = false;
			// Set only in single-popup mode when nothing is tracked; it is passed as the last
			// launch argument, and in multiple-popup mode it stays false.
			bool mNewPopup = false;
			if (ClipMaster.GlobalValues.SAVEXML_MultiplePopups)
			{
				mGoNext = true;
			}
			if (!mGoNext)
			{
				string lastGUID = GetLastOpenPopupGUID();
				if (lastGUID == String.Empty)
				{
					mGoNext = true;
					mNewPopup = true;
				}
				else
				{
					DataClassVP dcvp = new DataClassVP("[AttachedPopupVideoFilesOpen]");
					dcvp.AttachedPopupVideoFilesOpen = filePath + fileName;
					dcvp.GUID_PopupID = lastGUID;
					// In this branch no process starts and nothing is tracked, yet the freshly
					// generated GUID is still returned, so it matches no popup.
					InterProcess_SendDataItem(dcvp);

				}
			}

			if (mGoNext)
			{
				// Tracking must come before GetPopupPosition, which reads the first tracked entry.
				AddPopupToTracking(newGUID);
				Point launchPos = GetPopupPosition();
				try
				{
					string mFile = Application.StartupPath + ClipMaster.PathClipsPopup;
					// Arguments are one pipe-delimited string with a leading pipe, a mode token,
					// then fixed positional fields, so the player depends on this exact order. The
					// quotes keep it one argument, with its spaces and backslashes, under Mono too.
					Process.Start(mFile,
						"\"|file|" +
						ClipMaster.GUID_Session + "|" +
						newGUID + "|" +
						filePath + "|" +
						fileName + "|" +
						"true" + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopVideoWidth + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopVideoHeight + "|" +
						launchPos.X.ToString() + "|" +
						launchPos.Y.ToString() + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopAttachedMute.ToString() + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopVolume.ToString() + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopCycleState.ToString() + "|" +
                        mNewPopup.ToString() + "\"");
				}
				catch
				{
					ClipMaster.GlobalValues.ListPopupGUID.Remove(newGUID);
					ClipMaster.GlobalValues.ListPopupData.RemoveAt(ClipMaster.GlobalValues.ListPopupData.Count - 1);
					newGUID = String.Empty;
				}
			}

			return newGUID;

		}

		public string OpenVideoPopupWithPlaylist(string filePathName)
		{
			// If MultiplePopups is set to true we need to get a new GUID
			// If its false we need to get the latest GUID
			// If there connt files open go ahead and launch
			// If the mFileName != "" send the file to the popup

			string newGUID = Guid.NewGuid().ToString();
			bool mGoNext = false;
			bool mNewPopup = false;
			if (ClipMaster.GlobalValues.SAVEXML_MultiplePopups)
			{
				mGoNext = true;
			}
			if (!mGoNext)
			{
				string lastGUID = GetLastOpenPopupGUID();
				if (lastGUID == String.Empty)
				{
					mGoNext = true;
					mNewPopup = true;
				}
				else
				{
					DataClassVP dcvp = new DataClassVP("[AttachedPopupPlaylistOpen]");
					dcvp.GUID_PopupID = lastGUID;
					dcvp.AttachedPopupPlaylistOpen = filePathName;
					InterProcess_SendDataItem(dcvp);

				}
			}

			if (mGoNext)
			{
				AddPopupToTracking(newGUID);
				Point launchPos = GetPopupPosition();
				try
				{
					string mFile = Application.StartupPath + ClipMaster.PathClipsPopup;
					// Same launch layout as a single file, except that one playlist path replaces
					// the separate path and name fields and the "true" field is left out.
					Process.Start(mFile,
						"\"|playlist|" +
						ClipMaster.GUID_Session + "|" +
						newGUID + "|" +
						filePathName + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopVideoWidth + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopVideoHeight + "|" +
						launchPos.X.ToString() + "|" +
						launchPos.Y.ToString() + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopAttachedMute.ToString() + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopVolume.ToString() + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopCycleState.ToString() + "|" +
                        mNewPopup.ToString() + "\"");
				}
				catch
				{
					ClipMaster.GlobalValues.ListPopupGUID.Remove(newGUID);
					ClipMaster.GlobalValues.ListPopupData.RemoveAt(ClipMaster.GlobalValues.ListPopupData.Count - 1);
					newGUID = String.Empty;
				}
			}

			return newGUID;
		}

		public string OpenVideoPopupWithPlaylistCallBack(string filePathNames)
		{
			// If MultiplePopups is set to true we need to get a new GUID
			// If its false we need to get the latest GUID
			// If there connt files open go ahead and launch
			// If the mFileName != "" send the file to the popup

			string newGUID = Guid.NewGuid().ToString();
			bool mGoNext = false;
			bool mNewPopup = false;
			if (ClipMaster.GlobalValues.SAVEXML_MultiplePopups)
			{
				mGoNext = true;
			}
			if (!mGoNext)
			{
				string lastGUID = GetLastOpenPopupGUID();
				if (lastGUID == String.Empty)
				{
					mGoNext = true;
					mNewPopup = true;
				}
				else
				{
					// An existing popup receives the names as a file-open command, not a playlist.
					DataClassVP dcvp = new DataClassVP("[AttachedPopupVideoFilesOpen]");
					dcvp.AttachedPopupVideoFilesOpen = filePathNames;
					dcvp.GUID_PopupID = lastGUID;
					InterProcess_SendDataItem(dcvp);

				}
			}

			if (mGoNext)
			{
				AddPopupToTracking(newGUID);
				Point launchPos = GetPopupPosition();
				try
				{
					string mFile = Application.StartupPath + ClipMaster.PathClipsPopup;
					// No file or playlist is passed; the new player is expected to send
					// [CallBackForPlayListXML], which is answered with CallPlaylistBackXML.
					Process.Start(mFile,
						"\"|playlistcallback|" +
						ClipMaster.GUID_Session + "|" +
						newGUID + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopVideoWidth + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopVideoHeight + "|" +
						launchPos.X.ToString() + "|" +
						launchPos.Y.ToString() + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopAttachedMute.ToString() + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopVolume.ToString() + "|" +
						ClipMaster.GlobalValues.SAVEXML_PopCycleState.ToString() + "|" +
                        mNewPopup.ToString() + "\"");
				}
				catch
				{
					ClipMaster.GlobalValues.ListPopupGUID.Remove(newGUID);
					ClipMaster.GlobalValues.ListPopupData.RemoveAt(ClipMaster.GlobalValues.ListPopupData.Count - 1);
					newGUID = String.Empty;
				}
			}

			return newGUID;
		}

        public void OpenAttachedPopupVideoFiles(string filePathNames)
        {
        }

		public void OpenAttachedPopupPlaylist(string playlistFilePathName)
		{
			DataClassVP dcvp = new DataClassVP("[AttachedPopupPlaylistOpen]");
			dcvp.AttachedPopupPlaylistOpen = playlistFilePathName;
			// Sent with no popup ID, unlike the forwarding in OpenVideoPopupWithPlaylist.
			InterProcess_SendDataItem(dcvp);
		}

		public void UpdatePopupActiveIndicator()
		{
			// In single-popup mode only the latest popup is told the flyout is visible; in
			// multiple-popup mode every listener gets the not-visible command.
			if (!ClipMaster.GlobalValues.SAVEXML_MultiplePopups)
			{
				string lastGUID = GetLastOpenPopupGUID();
				if (lastGUID != String.Empty)
				{
					DataClassVP dcvp = new DataClassVP("[FlyoutVisible]");
					dcvp.GUID_PopupID = lastGUID;
					InterProcess_SendDataItem(dcvp);
				}
			}
			else
			{
				DataClassVP dcvp = new DataClassVP("[FlyoutNotVisible]");
				InterProcess_SendDataItem(dcvp);
			}
		}

		#endregion Public Methods

		#region Private Methods

		#region CopyData IPC

		private void InterProcess_CopyData_DataReceived(object sender, CYSADEX.Components.InterProcess.Win32.DataReceivedEventArgs e)
		{
			// Only messages on the channel registered in PopupController_LoadCopyData are handled;
			// the payload is cast without a type check.
			if (e.ChannelName.Equals("DataClassVP"))
			{
				DataClassVP data = (DataClassVP)e.Data; // Get Message Passed as type DataClassVP
				// Get Messages send back to Main Form
				if (data.CommandLine == "[CallBackForPlayListXML]")
				{
					// The reply carries the requester's session and popup IDs back so it reaches
					// the popup that asked.
					DataClassVP dataCallback = new DataClassVP("[OpenPlayListFromXML]", data.GUID_Session, data.GUID_PopupID);
					dataCallback.XML = CallPlaylistBackXML;
					InterProcess_SendDataItem(dataCallback);

				}
				// Save All Information Needed For Popup
				else if (data.CommandLine == "[SavePopupInfo]")
				{
					this.ClipMaster.GlobalValues.SAVEXML_PopVideoWidth = data.PopupSize.Width;
					this.ClipMaster.GlobalValues.SAVEXML_PopVideoHeight = data.PopupSize.Height;
				}
				// Make a Thumbnail of Video that was just opened in popup and send it to Flyout
				else if (data.CommandLine == "[NewThumbnail]")
				{
					CYSADEX.Clips.FileInfo newFileInfo = new CYSADEX.Clips.FileInfo();
					newFileInfo.ThumbImage = data.ImageToTransmit;
					newFileInfo.Duration = data.Duration;
					newFileInfo.FilePath = data.FilePath;
					newFileInfo.FileName = data.FileName;
					OnReceivedFromPopupNewThumb(newFileInfo);
				}
				else if (data.CommandLine == "[AttachedPopupResized]")
				{
					OnAttachedPopupResize(data.AttachedPopupSize);
				}
				else if (data.CommandLine == "[FlyoutNotVisible]")
				{
					// Both visibility commands raise the same event, with the flag telling which
					// one arrived.
					OnReceiveAttachedPopupNotVisible(false);
				}
				else if (data.CommandLine == "[FlyoutVisible]")
				{
					OnReceiveAttachedPopupNotVisible(true);
				}
				else if (data.CommandLine == "[AttachedPopupGetReceiveXY]")
				{
					// Answers with the main form's top-right corner and the flyout's visibility,
					// so the popup can place itself against the main form.
					DataClassVP dcvp = new DataClassVP("[AttachedPopupGetReceiveXY]");
					dcvp.AttachedPopupX = this.ClipMaster.MainForm.Right;
					dcvp.AttachedPopupY = this.ClipMaster.MainForm.Top;
					dcvp.AttachedPopupVisible = this.ClipMaster.GlobalValues.SAVEXML_FlyoutVisible;
					InterProcess_SendDataItem(dcvp);
				}
				else if (data.CommandLine == "[RoamingGetLocationInfoPopup]")
				{
                    for(int ix = 0; ix <= ClipMaster.GlobalValues.ListPopupData.Count-1; ix++)
                    {
                        OpenPopupData mNode = (OpenPopupData)ClipMaster.GlobalValues.ListPopupData[ix];
                        // Only the first entry with a matching ID is updated; unknown IDs change
                        // nothing.
                        if (mNode.GUID_PopupID == data.GUID_PopupID)
                        {
                            mNode.Size = data.PopupSize;
                            mNode.Left = data.PopupLeft;
                            mNode.Top = data.PopupTop;
                            mNode.Volume = data.Volume;
                            mNode.Mute = data.Mute;

                            // For the attached popup, the same values are written to both the
                            // attached-popup settings and the general popup settings, so the next
                            // launch inherits them.
                            if (mNode.GUID_PopupID == guidAttachedPopup)
                            {
                                // SAVE INFORMATION INTO ATTACHED POPUP RUNNING PARAMETERS
                                this.ClipMaster.GlobalValues.SAVEXML_PopAttachedVideoWidth = mNode.Size.Width;
                                this.ClipMaster.GlobalValues.SAVEXML_PopAttachedVideoHeight = mNode.Size.Height;
                                this.ClipMaster.GlobalValues.SAVEXML_PopAttachedMute = mNode.Mute;
                                this.ClipMaster.GlobalValues.SAVEXML_PopAttachedVolume = mNode.Volume;
                                this.ClipMaster.GlobalValues.SAVEXML_PopAttachedCycleState = (int)mNode.CycleType;

                                // SAVE INFORMATION INTO POPUP RUNNING PARAMETERS
                                this.ClipMaster.GlobalValues.SAVEXML_PopVideoWidth = mNode.Size.Width;
                                this.ClipMaster.GlobalValues.SAVEXML_PopVideoHeight = mNode.Size.Height;
                                this.ClipMaster.GlobalValues.SAVEXML_PopMute = mNode.Mute;
                                this.ClipMaster.GlobalValues.SAVEXML_PopVolume = mNode.Volume;
                                this.ClipMaster.GlobalValues.SAVEXML_PopCycleState = (int)mNode.CycleType;
                            }
                            break;
                        }
                    }
				}
                else if (data.CommandLine == "[RoamingRemoveGUIDPopupID]")
                {
                    // The match is found first and removed after the loop, so the list is not
                    // changed while it is being indexed.
                    OpenPopupData mNode = null;
                    for (int ix = 0; ix <= ClipMaster.GlobalValues.ListPopupData.Count - 1; ix++)
                    {
                        OpenPopupData candidate = (OpenPopupData)ClipMaster.GlobalValues.ListPopupData[ix];
                        if (candidate.GUID_PopupID == data.GUID_PopupID)
                        {
                            mNode = candidate;
                            break;
                        }
                    }
                    if (mNode != null)
                    {
                        // Removes the GUID and its data node together, undoing AddPopupToTracking.
                        this.ClipMaster.GlobalValues.ListPopupGUID.Remove(mNode.GUID_PopupID);
                        this.ClipMaster.GlobalValues.ListPopupData.Remove(mNode);
                    }
                }
				else if (data.CommandLine == "[PlayListNewCreated]")
				{
					OnPlayListNew(data.PlayListInfo);
				}
				else if (data.CommandLine == "[PlayListModified]")
				{
					OnPlayListUpdate(data.PlayListInfo);
				}
				else if (data.CommandLine == "AttachedPopupMoving")
				{
					// These two commands are compared without brackets, so the sender must use
					// exactly these strings.
					OnDoMoveMainForm(data.AttachedPopupX, data.AttachedPopupY);
				}
				else if (data.CommandLine == "SetMainFormActive")
				{
					OnSetMainFormActive();
				}
				else if (data.CommandLine == "[CheckWithMother]")
				{
					// Replies to the check with the same command, carrying no session or popup ID.
					DataClassVP dcvp = new DataClassVP("[CheckWithMother]");
					InterProcess_SendDataItem(dcvp);
				}
			}
		}

		public void InterProcess_SendDataItem(string commandLine, string filePath, string fileName)
		{
			string channelName = "DataClassVP";
			try
			{
				// The popup ID is left empty and the session ID comes from ClipMaster.
				DataClassVP dcvp = new DataClassVP(commandLine, ClipMaster.GUID_Session, "");
				dcvp.FilePath = filePath;
				dcvp.FileName = fileName;
				this.copyData.Channels[channelName].Send(dcvp);
			}
			catch
			{
			}
		}

		public void InterProcess_SendDataItem(DataClassVP DCVP)
		{
			string channelName = "DataClassVP";
			try
			{
				this.copyData.Channels[channelName].Send(DCVP);
			}
			catch
			{
			}
		}

		#endregion CopyData IPC

		#endregion Private Methods

		#endregion Methods
	}

}
