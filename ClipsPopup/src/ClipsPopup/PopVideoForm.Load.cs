/*
 * The start of the popup: popVideoForm_Load reads the argument string the main window passes
 * (|file|..., |playlist|... or |playlistcallback|..., fields separated by '|'), sets size, place,
 * volume, mute and cycle mode from it, opens the "DataClassVP" channel, runs the licence check and
 * starts the timers that load the clip or playlist. sendDataUpdateToMainForm reports the popup's
 * size, place, volume and mute back to the main window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClipsPopup
{
	public partial class PopVideoForm
	{
		#region "Load"
		////////////////////////////////////////////////////////////////
		//Load

		private void popVideoForm_Load(object sender, System.EventArgs e)
		{
			// The argument string may arrive split at its spaces; joining the pieces with a space
			// gives it back.
			string[] args = Environment.GetCommandLineArgs();
			startPopup(string.Join(" ", args, 1, args.Length - 1));
		}

		private void startPopup(string argLine)
		{
			string[] fields = argLine.Split('|');
			string mode = (fields.Length > 1) ? fields[1] : string.Empty;

			// Fields after the mode: session and popup GUIDs, then the file (path and name, then
			// "true"), the playlist file, or nothing, then width, height, left, top, mute, volume
			// and cycle state.
			int iSettings = 0;
			if (mode == "file")
			{
				iSettings = 7;
				addToPlayListFilePath_ForTimer = fields[4];
				addToPlayListFileName_ForTimer = fields[5];
			}
			else if (mode == "playlist")
			{
				iSettings = 5;
				valueTimerLoadPlayListOnFormLoad = fields[4];
			}
			else if (mode == "playlistcallback")
			{
				iSettings = 4;
			}

			if (iSettings > 0)
			{
				GUID_Session = fields[2];
				GUID_PopupID = fields[3];
				this.StartPosition = FormStartPosition.Manual;
				this.Size = new Size(Convert.ToInt32(fields[iSettings]), Convert.ToInt32(fields[iSettings + 1]));
				this.Location = new Point(Convert.ToInt32(fields[iSettings + 2]), Convert.ToInt32(fields[iSettings + 3]));
				mainPlayerControl.MuteMe = Convert.ToBoolean(fields[iSettings + 4]);
				setVolume(Convert.ToInt32(fields[iSettings + 5]));
				// The main window stores the cycle state as a DataClassVP.CycleType number.
				int cycle = Convert.ToInt32(fields[iSettings + 6]);
				if (cycle == (int)CYSADEX.Components.InterProcess.Win32.DataClassVP.CycleType.CycleLoaded)
				{
					StateCycle = PopVideoForm.StateOfCycleType.CycleActiveClip;
				}
				else if (cycle == (int)CYSADEX.Components.InterProcess.Win32.DataClassVP.CycleType.CyclePlayList)
				{
					StateCycle = PopVideoForm.StateOfCycleType.CyclePlayList;
				}
				else
				{
					StateCycle = PopVideoForm.StateOfCycleType.NoCycling;
				}
				mainPlayerControl.UpdateCycleButtons(stateCycle == PopVideoForm.StateOfCycleType.CycleActiveClip, stateCycle == PopVideoForm.StateOfCycleType.CyclePlayList);
				updateCycleButtons(stateCycle == PopVideoForm.StateOfCycleType.CycleActiveClip, stateCycle == PopVideoForm.StateOfCycleType.CyclePlayList);
				// The cycle timer moves on in CyclePlayList and switches itself off in the other modes.
				timerCycleCheck.Enabled = true;
			}

			copyData = new CYSADEX.Components.InterProcess.Win32.CopyData();
			copyData.AssignHandle(this.Handle);
			copyData.Channels.Add("DataClassVP");
			copyData.DataReceived += new CYSADEX.Components.InterProcess.Win32.DataReceivedEventHandler(InterProcess_copyData_ReceivedEvent);
			thumbObject.LoadCopyData_InterProcess(this.Handle);

			// Licence check as in the main window: 100, or an exception from the check, closes the
			// popup.
			int foroVal = 100;
			try
			{
				foroVal = ForoCheck();
			}
			catch
			{}
			if (foroVal == 100)
			{
				timerClose.Enabled = true;
				return;
			}

			// The header's close button is made hidden; a started popup shows it (controlButton_Click
			// closes a popup, or hides an attached one).
			bmClose.Visible = true;
			timerOnFormLoadSizeAndPositionAll.Enabled = true;
			timerFlushMemory.Enabled = true;
			if (mode == "file")
			{
				timerAddToPlayList.Enabled = true;
			}
			else if (mode == "playlist")
			{
				playListLoadedLast = true;
				timerLoadPlayListOnFormLoad.Enabled = true;
			}
			else if (mode == "playlistcallback")
			{
				// The main window answers with [OpenPlayListFromXML] for this popup's GUID.
				InterProcess_SendDataItem(new CYSADEX.Components.InterProcess.Win32.DataClassVP("[CallBackForPlayListXML]", GUID_Session, GUID_PopupID));
			}
		}

		private void PopVideoForm_Resize(object sender, System.EventArgs e)
		{
			// The layout follows SizeChanged; a resize only needs the header redrawn.
			pnlHeader.Invalidate();
		}

		private void setVolume(int volume)
		{
			mainPlayerControl.CtrlVolume.TrackBar_Value = volume;
			CtrlVolume_OnSliderChange(mainPlayerControl.CtrlVolume.TrackBar_Value);
		}

		/// <summary>
		/// Tells the main window this popup's size, and its place, volume and mute under its GUID.
		/// </summary>
		private void sendDataUpdateToMainForm()
		{
			CYSADEX.Components.InterProcess.Win32.DataClassVP DCVPSend = new CYSADEX.Components.InterProcess.Win32.DataClassVP("[SavePopupInfo]", GUID_Session, GUID_PopupID);
			DCVPSend.PopupSize = this.Size;
			InterProcess_SendDataItem(DCVPSend);

			DCVPSend = new CYSADEX.Components.InterProcess.Win32.DataClassVP("[RoamingGetLocationInfoPopup]", GUID_Session, GUID_PopupID);
			DCVPSend.PopupSize = this.Size;
			DCVPSend.PopupLeft = this.Left;
			DCVPSend.PopupTop = this.Top;
			DCVPSend.Volume = mainPlayerControl.CtrlVolume.TrackBar_Value;
			DCVPSend.Mute = mainPlayerControl.CtrlVolume.Mute;
			InterProcess_SendDataItem(DCVPSend);
		}
		#endregion
		//End of Load
	}
}
