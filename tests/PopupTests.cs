/*
 * Runs the popup player inside the test process. A static constructor prepares a temporary
 * registry store and two short ffmpeg clips in a per-process temp folder. Each test builds a
 * PopVideoForm and hands startPopup the argument string. It then drives the form's private
 * handlers through Support's Call and Get, and pumps messages until the player reaches the state
 * it expects. Listen plays the main window's side of the "DataClassVP" channel, recording what the
 * popup sends. Dispose unregisters both ends of that channel and frees the windows, so the next
 * test starts from a fresh form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AxLTMMLib;
using Clip.CustomControls.Mini;
using ClipsPopup;
using CYSADEX.Components.InterProcess.Win32;
using Xunit;
using static Tests.Support;

namespace Tests
{
	/// <summary>
	/// The popup player in this process: each test builds a PopVideoForm, starts it with the
	/// argument string the main window passes, and drives it through its own handlers.
	/// </summary>
	public class PopupTests : IDisposable
	{
		// Folders are passed the way the main window passes them: ending in a backslash.
		static readonly string Dir = Path.Combine(Path.GetTempPath(), "popup tests " + Process.GetCurrentProcess().Id) + "\\";
		const string ClipA = "clip a.avi";
		const string ClipB = "clip b.avi";

		/// <summary>
		/// Set by Start and read by every helper and by Dispose; each test owns a fresh instance.
		/// </summary>
		PopVideoForm form;
		/// <summary>
		/// Only set when a test calls Listen; Dispose checks it for null before unregistering.
		/// </summary>
		CopyData listener;
		Control listenerHost;

		static PopupTests()
		{
			Support.UseTemporaryStore();
			string dir = Dir.TrimEnd('\\');
			Directory.CreateDirectory(dir);
			// The clip folder is shared by all tests and only goes away when the app domain
			// unloads.
			AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(dir, true);
			foreach (string name in new[] { ClipA, ClipB })
			{
				// Needs ffmpeg on the PATH; each clip is a two-second 160x120 test pattern at 10
				// fps, and WaitForExit makes sure both exist before any test starts.
				Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y -f lavfi -i testsrc=duration=2:size=160x120:rate=10 \"" + Path.Combine(dir, name) + "\"") { UseShellExecute = false }).WaitForExit();
			}
		}

		public void Dispose()
		{
			if (form != null)
			{
				// The ?. covers a form whose copyData field holds null; the channel is removed
				// before the form goes.
				Get<CopyData>(form, "copyData")?.Channels.Remove("DataClassVP");
				// Tests that close the popup, through an ended trial or [ClosePopup], leave the
				// form already disposed.
				if (!form.IsDisposed)
				{
					Player.ResetSource();
					form.Dispose();
				}
			}
			if (listener != null)
			{
				listener.Channels.Remove("DataClassVP");
				listenerHost.Dispose();
			}
		}

		#region Helpers
		/// <summary>
		/// The settings tail, as the test below checks, carries size 520x410, location 30,40, mute
		/// True, and a volume of 50 that the player receives as -1500.
		/// </summary>
		static string FileArgs(string name, string settings = "|500|400|20|30|False|100|0|True")
		{
			// A new Guid per call gives each popup its own session id.
			return "|file|S|" + Guid.NewGuid() + "|" + Dir + "|" + name + "|true" + settings;
		}

		static string PlayListXML()
		{
			// Names and paths are written without CDATA; the same XML is sent back to call-back
			// popups by Listen.
			return "<PlayList><PlayListItem><Name>t</Name><Creation/><LastAccessed/><LastEdited/>"
				+ "<Item><FP>" + Dir + "</FP><FN>" + ClipA + "</FN></Item><Item><FP>" + Dir + "</FP><FN>" + ClipB + "</FN></Item>"
				+ "</PlayListItem></PlayList>";
		}

		PopVideoForm Start(string args)
		{
			form = new PopVideoForm();
			// Reading Handle creates the window handle without showing the form, so it exists
			// before startPopup runs.
			IntPtr handle = form.Handle;
			Call(form, "startPopup", args);
			return form;
		}

		PopVideoForm StartPlaying(string name = ClipA)
		{
			Start(FileArgs(name));
			// CtlState 3 is the playing state, as the play/pause test shows (2 paused, 1 stopped);
			// Pump waits up to 30 seconds.
			Assert.True(Pump(() => Player.CtlState == 3));
			return form;
		}

		AxltmmPlayCtrl Player { get { return Get<AxltmmPlayCtrl>(form, "vPlayer"); } }
		PlayList List { get { return Get<PlayList>(form, "PlayList"); } }
		PopupMainPlayerControl Panel { get { return Get<PopupMainPlayerControl>(form, "mainPlayerControl"); } }

		void Act(PopVideoForm.ActionType action)
		{
			Call(form, "mainPlayerControl_DoNewAction", action);
		}

		/// <summary>
		/// Listens on the popups' channel like the main window; answers [CallBackForPlayListXML].
		/// </summary>
		System.Collections.Generic.List<DataClassVP> Listen()
		{
			var received = new System.Collections.Generic.List<DataClassVP>();
			listenerHost = new Control();
			listener = new CopyData();
			// The hidden control only supplies a window handle, so messages sent to it reach
			// DataReceived.
			listener.AssignHandle(listenerHost.Handle);
			listener.Channels.Add("DataClassVP");
			listener.DataReceived += (s, e) =>
			{
				DataClassVP data = (DataClassVP)e.Data;
				received.Add(data);
				// The answer reuses the request's session and popup ids, so the asking popup
				// receives its list.
				if (data.CommandLine == "[CallBackForPlayListXML]")
				{
					DataClassVP answer = new DataClassVP("[OpenPlayListFromXML]", data.GUID_Session, data.GUID_PopupID);
					answer.XML = PlayListXML();
					listener.Channels["DataClassVP"].Send(answer);
				}
			};
			return received;
		}
		#endregion

		[Fact]
		public void FileFormSetsSizePlaceVolumeMuteCycleAndPlays()
		{
			Start(FileArgs(ClipA, "|520|410|30|40|True|50|1|True"));
			Assert.True(Pump(() => Player.CtlState == 3));
			Assert.Equal(Dir + ClipA, Player.SourceFile);
			Assert.Equal(new System.Drawing.Size(520, 410), form.Size);
			Assert.Equal(new System.Drawing.Point(30, 40), form.Location);
			Assert.Equal(-1500, Player.Volume);
			Assert.True(Player.Mute);
			Assert.True(Get<CYSADEX.CustomControls.BitmapButton>(Panel, "bmMute").DualStateActive);
			Assert.Equal(PopVideoForm.StateOfCycleType.CycleActiveClip, form.StateCycle);
			Assert.Equal(0, Player.PlayCount);
		}

		[Fact]
		public void PlaylistFormLoadsTheFileAndPlaysItsFirstClip()
		{
			string playList = Dir + "p1 list.clpl";
			File.WriteAllText(playList, PlayListXML());
			Start("|playlist|S|" + Guid.NewGuid() + "|" + playList + "|500|400|20|30|False|100|0|True");
			Assert.True(Pump(() => List.ListItems.Count == 2 && Player.CtlState == 3));
			Assert.Equal(Dir + ClipA, Player.SourceFile);
			Assert.Equal("p1 list.clpl", List.PlayListName);
			// A list loaded while the clip repeats plays through once.
			Act(PopVideoForm.ActionType.CycleOne);
			// Loading again while in CycleOne must move playback on to the second clip.
			Call(form, "loadFromPlayListFile", playList);
			Assert.True(Pump(() => Player.SourceFile == Dir + ClipB && Player.CtlState == 3));
		}

		[Fact]
		public void CallBackFormAsksForItsListAndPlaysIt()
		{
			var received = Listen();
			Start("|playlistcallback|S|" + Guid.NewGuid() + "|500|400|20|30|False|100|0|True");
			Assert.True(Pump(() => List.ListItems.Count == 2 && Player.CtlState == 3));
			Assert.Contains(received, d => d.CommandLine == "[CallBackForPlayListXML]");
			// A list that arrives through the call-back is set to play its selection once.
			Assert.Equal(PopVideoForm.StateOfCycleType.PlaySelectionOnce, form.StateCycle);
		}

		[Fact]
		public void AnEndedTrialClosesThePopup()
		{
			// WithEndedTrial puts the registry back afterwards, so later tests see the trial as
			// before.
			Support.WithEndedTrial(delegate
			{
				Start(FileArgs(ClipA));
				Assert.True(Pump(() => form.IsDisposed));
			});
		}

		[Fact]
		public void PlayPauseStopAndClickShowInTheInfoPanel()
		{
			StartPlaying();
			Label state = Get<Label>(Panel.ctrlInfo, "lblCurrentTime");
			Act(PopVideoForm.ActionType.PlayPause);
			Assert.Equal(2, Player.CtlState);
			Assert.Equal("Pause", state.Text);
			// A click on the video resumes a paused player.
			Call(form, "vPlayer_ClickEvent", form, EventArgs.Empty);
			Assert.Equal(3, Player.CtlState);
			Assert.Equal("Play", state.Text);
			Act(PopVideoForm.ActionType.Stop);
			Assert.Equal(1, Player.CtlState);
			Assert.Equal("Stop", state.Text);
		}

		[Fact]
		public void SliderSeeksAndTheSliderAndTimeFollow()
		{
			StartPlaying();
			Act(PopVideoForm.ActionType.PlayPause);
			Call(form, "videoPlayCurrentLocation", 5000);
			Assert.InRange(Player.CurrentTrackingPosition, 4900, 5100);
			Act(PopVideoForm.ActionType.PlayPause);
			Assert.True(Pump(() => Panel.sliderCustom.TrackBar_Value >= 5000));
			Assert.EndsWith("/ " + new CYSADEX.ToolKit().HourMinuteSecond(2), Get<Label>(Panel.ctrlInfo, "lblMiddleInfo").Text);
		}

		[Fact]
		public void VolumeSliderAndMuteButtonReachThePlayerAndTheMainWindow()
		{
			var received = Listen();
			StartPlaying();
			// Setting the slider value alone does not run the handler, so the test calls it next;
			// a value of 0 gives -3000.
			Panel.CtrlVolume.TrackBar_Value = 0;
			Call(form, "CtrlVolume_OnSliderChange", 0);
			Assert.Equal(-3000, Player.Volume);
			Call(Panel, "controlButton_Click", Get<object>(Panel, "bmMute"), EventArgs.Empty);
			Assert.True(Player.Mute);
			// The main window learns of the change through [RoamingGetLocationInfoPopup], carrying
			// mute and a volume of 0.
			Assert.True(Pump(() => received.Exists(d => d.CommandLine == "[RoamingGetLocationInfoPopup]" && d.Mute && d.Volume == 0)));
			Call(Panel, "controlButton_Click", Get<object>(Panel, "bmMute"), EventArgs.Empty);
			Assert.False(Player.Mute);
		}

		[Fact]
		public void CycleListMovesOnToTheNextClipAndCycleOneRepeats()
		{
			StartPlaying();
			// A clip removed from its folder is passed over.
			File.Copy(Dir + ClipA, Dir + "gone.avi", true);
			Call(form, "addToPlayList", Dir, "gone.avi", false, false);
			File.Delete(Dir + "gone.avi");
			Call(form, "addToPlayList", Dir, ClipB, false, false);
			Act(PopVideoForm.ActionType.CycleList);
			Assert.Equal(PopVideoForm.StateOfCycleType.CyclePlayList, form.StateCycle);
			Assert.True(Pump(() => Player.SourceFile == Dir + ClipB && Player.CtlState == 3));
			Act(PopVideoForm.ActionType.CycleOne);
			Assert.Equal(PopVideoForm.StateOfCycleType.CycleActiveClip, form.StateCycle);
			Assert.Equal(0, Player.PlayCount);
		}

		[Fact]
		public void AfterClearTheClearedClipDoesNotPlayAgain()
		{
			StartPlaying();
			Act(PopVideoForm.ActionType.CycleList);
			List.ClearList();
			// The condition is never true, so this only runs the loop for 2.5 seconds, past the
			// end of the two-second clip.
			Pump(() => false, 2.5);
			Assert.Null(Player.SourceFile);
		}

		[Fact]
		public void AddPickMoveDeleteSaveAndLoadAPlaylist()
		{
			StartPlaying();
			Call(form, "addToPlayList", Dir, ClipB, false, false);
			PlayListElement b = (PlayListElement)List.ListItems[1];
			// A double-click on the tile plays that clip, and the move-up button then puts it
			// first.
			Call(b, "pictureBox1_DoubleClick", b, EventArgs.Empty);
			Assert.Equal(Dir + ClipB, Player.SourceFile);
			Call(b, "moveMe_DoNow", Get<object>(b, "bmMovUp"), EventArgs.Empty);
			Assert.Same(b, List.ListItems[0]);

			string name = "popup test " + Guid.NewGuid();
			// The save opens the name dialog; this timer, started beforehand, fills in the name
			// and presses OK from that dialog's message loop.
			var dialog = new System.Windows.Forms.Timer { Interval = 100 };
			dialog.Tick += (s, e) =>
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open is Clip.Popups.PlaylistNameFrm)
					{
						dialog.Stop();
						((Clip.Popups.PlaylistNameFrm)open).NamePlaylist = name;
						Call(open, "btnOK_Click", open, EventArgs.Empty);
						return;
					}
				}
			};
			dialog.Start();
			Call(List, "allButtons_Click", Get<object>(List, "bmSaveAll"), EventArgs.Empty);
			string saved = new CYSADEX.Clips.PlayListMaster().CheckForClipsSpecialFolder(CYSADEX.Clips.ThumbnailObj.ClipsSpecialFolder.Playlists) + name + ".clpl";
			try
			{
				Assert.True(File.Exists(saved));
				Call(b, "Delete_Click", Get<object>(b, "bmDelete"), EventArgs.Empty);
				Assert.Single(List.ListItems);
				// Deleting the clip that is playing leaves the player with no source.
				Assert.Null(Player.SourceFile);
				// The scroll range follows the shorter list.
				int inner = Get<Panel>(List, "pnlInner").Height, outer = Get<Panel>(List, "pnlOuter").Height;
				Assert.Equal(Math.Min(inner, outer), Get<AxScrollbarPlusCtl.AxScrollbarPlus>(List, "axScrollbarPlus1").LargeChange);
				// The delete rewrote the saved playlist.
				Call(form, "loadFromPlayListFile", saved);
				Assert.Single(List.ListItems);
				Assert.Equal(Dir + ClipA, Player.SourceFile);
			}
			finally
			{
				File.Delete(saved);
			}
		}

		[Fact]
		public void SnapShotIsShownSavedAndCleared()
		{
			StartPlaying();
			string snapShots = new CYSADEX.Clips.PlayListMaster().CheckForClipsSpecialFolder(CYSADEX.Clips.ThumbnailObj.ClipsSpecialFolder.SnapShots);
			// Earlier snapshots of the same clip may already be there, so only the new one is
			// counted.
			int before = Directory.GetFiles(snapShots, ClipA + "*.jpg").Length;
			Act(PopVideoForm.ActionType.TakeSnapShot);
			object snapPick = Get<object>(Panel, "snapPickCtrl");
			System.Collections.ArrayList shots = Get<System.Collections.ArrayList>(snapPick, "arrListSnapShots");
			Assert.Single(shots);
			string[] files = Directory.GetFiles(snapShots, ClipA + "*.jpg");
			// The files are deleted before the assertion, so a failure still leaves the folder
			// clean.
			Array.ForEach(files, File.Delete);
			Assert.Equal(before + 1, files.Length);
			Call(snapPick, "bmButton_Click", Get<object>(snapPick, "bmClearSnapShots"), EventArgs.Empty);
			Assert.Empty(shots);
		}

		[Fact]
		public void NewThumbnailIsSentToTheMainWindow()
		{
			var received = Listen();
			StartPlaying();
			Act(PopVideoForm.ActionType.TakePicture);
			Assert.True(Pump(() => received.Exists(d => d.CommandLine == "[NewThumbnail]")));
			DataClassVP thumb = received.Find(d => d.CommandLine == "[NewThumbnail]");
			Assert.Equal(ClipA, thumb.FileName);
			Assert.Equal(Dir, thumb.FilePath);
			Assert.NotNull(thumb.ImageToTransmit);
		}

		[Fact]
		public void PanelsRollOutAndBackAndTheGripResizes()
		{
			StartPlaying();
			form.Show();
			// Running the loop for a second lets the shown form settle before its size is read.
			Pump(() => false, 1);
			System.Drawing.Size size = form.Size;
			Act(PopVideoForm.ActionType.TogglePlaylist);
			Act(PopVideoForm.ActionType.ToggleMainControl);
			// Each rolled-out panel adds its own size minus 12 pixels, because the edges overlap.
			Assert.True(Pump(() => form.Width == size.Width + List.Width - 12 && form.Height == size.Height + Panel.Height - 12), form.Size.ToString());
			Call(form, "controlButton_Click", Get<object>(form, "bmContract"), EventArgs.Empty);
			Assert.True(Pump(() => form.Size == size), form.Size.ToString());

			// The grip sizes the form to the cursor's offset from its top-left corner, so 600,500
			// gives 600x500.
			Cursor.Position = new System.Drawing.Point(form.Left + 600, form.Top + 500);
			MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
			Call(form, "pnlResize_MouseDown", form, left);
			Call(form, "pnlResize_MouseMove", form, left);
			Call(form, "pnlResize_MouseUp", form, left);
			Assert.Equal(new System.Drawing.Size(600, 500), form.Size);
		}

		[Fact]
		public void LoadVideoAndClosePopupArriveOverTheChannel()
		{
			Listen();
			StartPlaying();
			DataClassVP load = new DataClassVP("[LoadVideo]");
			load.FilePath = Dir;
			load.FileName = ClipB;
			// The listener sends on the same channel, so the popup handles [LoadVideo] as it would
			// from the main window.
			listener.Channels["DataClassVP"].Send(load);
			Assert.True(Pump(() => Player.SourceFile == Dir + ClipB));
			listener.Channels["DataClassVP"].Send(new DataClassVP("[ClosePopup]"));
			Assert.True(Pump(() => form.IsDisposed));
		}
	}
}
