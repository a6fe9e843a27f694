using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxLTMMLib;
using Clip.CustomControls.Mini;
using ClipsPopup;
using CYSADEX.Components.InterProcess.Win32;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The popup player (P1-P10) in this process: each test builds a PopVideoForm, starts it with
	/// the argument string the main window passes, and drives it through its own handlers.
	/// </summary>
	public class PopupTests : IDisposable
	{
		// Folders are passed the way the main window passes them: ending in a backslash.
		static readonly string Dir = Path.Combine(Path.GetTempPath(), "popup tests " + Process.GetCurrentProcess().Id) + "\\";
		const string ClipA = "clip a.avi";
		const string ClipB = "clip b.avi";

		PopVideoForm form;
		CopyData listener;
		Control listenerHost;

		static PopupTests()
		{
			if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
			{
				Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "popup tests registry " + Guid.NewGuid()));
			}
			string dir = Dir.TrimEnd('\\');
			Directory.CreateDirectory(dir);
			AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(dir, true);
			foreach (string name in new[] { ClipA, ClipB })
			{
				Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y -f lavfi -i testsrc=duration=2:size=160x120:rate=10 \"" + Path.Combine(dir, name) + "\"") { UseShellExecute = false }).WaitForExit();
			}
		}

		public void Dispose()
		{
			if (form != null)
			{
				Get<CopyData>(form, "copyData")?.Channels.Remove("DataClassVP");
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
		static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(o, args);
		}

		static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		static bool Pump(Func<bool> done, int ms = 8000)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (!done() && sw.ElapsedMilliseconds < ms)
			{
				// A main window running beside the tests answers every call-back, with an empty list.
				try { Application.DoEvents(); } catch (System.Xml.XmlException) { }
				Thread.Sleep(10);
			}
			return done();
		}

		static string FileArgs(string name, string settings = "|500|400|20|30|False|100|0|True")
		{
			return "|file|S|" + Guid.NewGuid() + "|" + Dir + "|" + name + "|true" + settings;
		}

		static string PlayListXML()
		{
			return "<PlayList><PlayListItem><Name>t</Name><Creation/><LastAccessed/><LastEdited/>"
				+ "<Item><FP>" + Dir + "</FP><FN>" + ClipA + "</FN></Item><Item><FP>" + Dir + "</FP><FN>" + ClipB + "</FN></Item>"
				+ "</PlayListItem></PlayList>";
		}

		PopVideoForm Start(string args)
		{
			form = new PopVideoForm();
			IntPtr handle = form.Handle;
			Call(form, "startPopup", args);
			return form;
		}

		PopVideoForm StartPlaying(string name = ClipA)
		{
			Start(FileArgs(name));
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
			listener.AssignHandle(listenerHost.Handle);
			listener.Channels.Add("DataClassVP");
			listener.DataReceived += (s, e) =>
			{
				DataClassVP data = (DataClassVP)e.Data;
				received.Add(data);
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
		public void P1_FileFormSetsSizePlaceVolumeMuteCycleAndPlays()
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
		public void P1_PlaylistFormLoadsTheFileAndPlaysItsFirstClip()
		{
			string playList = Dir + "p1 list.clpl";
			File.WriteAllText(playList, PlayListXML());
			Start("|playlist|S|" + Guid.NewGuid() + "|" + playList + "|500|400|20|30|False|100|0|True");
			Assert.True(Pump(() => List.ListItems.Count == 2 && Player.CtlState == 3));
			Assert.Equal(Dir + ClipA, Player.SourceFile);
			Assert.Equal("p1 list.clpl", List.PlayListName);
		}

		[Fact]
		public void P1_CallBackFormAsksForItsListAndPlaysIt()
		{
			var received = Listen();
			Start("|playlistcallback|S|" + Guid.NewGuid() + "|500|400|20|30|False|100|0|True");
			Assert.True(Pump(() => List.ListItems.Count == 2 && Player.CtlState == 3));
			Assert.Contains(received, d => d.CommandLine == "[CallBackForPlayListXML]");
			Assert.Equal(PopVideoForm.StateOfCycleType.PlaySelectionOnce, form.StateCycle);
		}

		[Fact]
		public void P1_AnEndedTrialClosesThePopup()
		{
			// The store is put back afterwards, as in the main window's test of the same check.
			Assert.StartsWith(Path.GetTempPath(), Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"));
			var before = new System.Collections.Generic.Dictionary<string, object>();
			Microsoft.Win32.RegistryKey[] roots = { Microsoft.Win32.Registry.ClassesRoot, Microsoft.Win32.Registry.CurrentUser, Microsoft.Win32.Registry.LocalMachine };
			foreach (Microsoft.Win32.RegistryKey root in roots) { MainWindow.Snapshot(root, before); }
			try
			{
				NORRIMEX.UserForo foro = new NORRIMEX.UserForo(303030);
				foro.SetKey(new NORRIMEX.ZFD1());
				foro.CheckIn();
				foro.TerminateTrial();
				Start(FileArgs(ClipA));
				Assert.True(Pump(() => form.IsDisposed));
			}
			finally
			{
				foreach (Microsoft.Win32.RegistryKey root in roots) { MainWindow.Restore(root, before); }
			}
		}

		[Fact]
		public void P2_PlayPauseStopAndClickShowInTheInfoPanel()
		{
			StartPlaying();
			Label state = Get<Label>(Panel.ctrlInfo, "lblCurrentTime");
			Act(PopVideoForm.ActionType.PlayPause);
			Assert.Equal(2, Player.CtlState);
			Assert.Equal("Pause", state.Text);
			Call(form, "vPlayer_ClickEvent", form, EventArgs.Empty);
			Assert.Equal(3, Player.CtlState);
			Assert.Equal("Play", state.Text);
			Act(PopVideoForm.ActionType.Stop);
			Assert.Equal(1, Player.CtlState);
			Assert.Equal("Stop", state.Text);
		}

		[Fact]
		public void P3_SliderSeeksAndTheSliderAndTimeFollow()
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
		public void P4_VolumeSliderAndMuteButtonReachThePlayerAndTheMainWindow()
		{
			var received = Listen();
			StartPlaying();
			Panel.CtrlVolume.TrackBar_Value = 0;
			Call(form, "CtrlVolume_OnSliderChange", 0);
			Assert.Equal(-3000, Player.Volume);
			Call(Panel, "controlButton_Click", Get<object>(Panel, "bmMute"), EventArgs.Empty);
			Assert.True(Player.Mute);
			Assert.True(Pump(() => received.Exists(d => d.CommandLine == "[RoamingGetLocationInfoPopup]" && d.Mute && d.Volume == 0)));
			Call(Panel, "controlButton_Click", Get<object>(Panel, "bmMute"), EventArgs.Empty);
			Assert.False(Player.Mute);
		}

		[Fact]
		public void P5_CycleListMovesOnToTheNextClipAndCycleOneRepeats()
		{
			StartPlaying();
			Call(form, "addToPlayList", Dir, ClipB, false, false);
			Act(PopVideoForm.ActionType.CycleList);
			Assert.Equal(PopVideoForm.StateOfCycleType.CyclePlayList, form.StateCycle);
			Assert.True(Pump(() => Player.SourceFile == Dir + ClipB && Player.CtlState == 3));
			Act(PopVideoForm.ActionType.CycleOne);
			Assert.Equal(PopVideoForm.StateOfCycleType.CycleActiveClip, form.StateCycle);
			Assert.Equal(0, Player.PlayCount);
		}

		[Fact]
		public void P5_AfterClearTheClearedClipDoesNotPlayAgain()
		{
			StartPlaying();
			Act(PopVideoForm.ActionType.CycleList);
			List.ClearList();
			Pump(() => false, 2500);
			Assert.Null(Player.SourceFile);
		}

		[Fact]
		public void P6_AddPickMoveDeleteSaveAndLoadAPlaylist()
		{
			StartPlaying();
			Call(form, "addToPlayList", Dir, ClipB, false, false);
			PlayListElement b = (PlayListElement)List.ListItems[1];
			Call(b, "pictureBox1_DoubleClick", b, EventArgs.Empty);
			Assert.Equal(Dir + ClipB, Player.SourceFile);
			Call(b, "moveMe_DoNow", Get<object>(b, "bmMovUp"), EventArgs.Empty);
			Assert.Same(b, List.ListItems[0]);

			string name = "popup test " + Guid.NewGuid();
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
				Assert.Null(Player.SourceFile);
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
		public void P7_SnapShotIsShownSavedAndCleared()
		{
			StartPlaying();
			string snapShots = new CYSADEX.Clips.PlayListMaster().CheckForClipsSpecialFolder(CYSADEX.Clips.ThumbnailObj.ClipsSpecialFolder.SnapShots);
			int before = Directory.GetFiles(snapShots, ClipA + "*.jpg").Length;
			Act(PopVideoForm.ActionType.TakeSnapShot);
			object snapPick = Get<object>(Panel, "snapPickCtrl");
			System.Collections.ArrayList shots = Get<System.Collections.ArrayList>(snapPick, "arrListSnapShots");
			Assert.Single(shots);
			string[] files = Directory.GetFiles(snapShots, ClipA + "*.jpg");
			Array.ForEach(files, File.Delete);
			Assert.Equal(before + 1, files.Length);
			Call(snapPick, "bmButton_Click", Get<object>(snapPick, "bmClearSnapShots"), EventArgs.Empty);
			Assert.Empty(shots);
		}

		[Fact]
		public void P8_NewThumbnailIsSentToTheMainWindow()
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
		public void P10_LoadVideoAndClosePopupArriveOverTheChannel()
		{
			Listen();
			StartPlaying();
			DataClassVP load = new DataClassVP("[LoadVideo]");
			load.FilePath = Dir;
			load.FileName = ClipB;
			listener.Channels["DataClassVP"].Send(load);
			Assert.True(Pump(() => Player.SourceFile == Dir + ClipB));
			listener.Channels["DataClassVP"].Send(new DataClassVP("[ClosePopup]"));
			Assert.True(Pump(() => form.IsDisposed));
		}
	}
}
