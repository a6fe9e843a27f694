/*
 * The main window in this process. Each test builds a MainForm, shows it, and drives it through
 * its own handlers; folders are picked as a click in the folder tree does it. Thumbnails come
 * from the real ThumbGenerator.exe that the window starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Clip;
using Clip.CustomControls;
using Clip.CustomControls.Mini;
using CYSADEX.Components.InterProcess.Win32;
using Xunit;
using static Tests.Support;

namespace Tests
{
	/// <summary>
	/// xUnit builds a new instance for each test and disposes it afterwards, so each test saves
	/// Config.xml in the constructor and gets it back in Dispose.
	/// </summary>
	public class MainWindow : IDisposable
	{
		/// <summary>
		/// The process id in the folder name keeps runs on the same machine apart; the folder is
		/// deleted when the domain unloads.
		/// </summary>
		static readonly string Dir = Path.Combine(Path.GetTempPath(), "mainwin tests " + Process.GetCurrentProcess().Id);
		/// <summary>
		/// Several tests delete this file to start from defaults, which is why the constructor
		/// saves it first.
		/// </summary>
		static readonly string ConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Clips", "Config.xml");

		MainForm form;
		byte[] savedConfig;

		/// <summary>
		/// The static constructor builds the clips once per run, before any test in the class. The
		/// folder "sub" and notes.txt are the non-video entries that the lower list shows.
		/// </summary>
		static MainWindow()
		{
			Support.UseTemporaryStore();
			Directory.CreateDirectory(Path.Combine(Dir, "sub"));
			AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(Dir, true);
			// Sizes grow with the length: gamma < beta < alpha.
			MakeClip(Path.Combine(Dir, "alpha.avi"), 3);
			MakeClip(Path.Combine(Dir, "beta.avi"), 2);
			MakeClip(Path.Combine(Dir, "gamma.avi"), 1);
			MakeClip(Path.Combine(Dir, "sub", "delta.avi"), 1);
			File.WriteAllText(Path.Combine(Dir, "notes.txt"), "notes");
		}

		static void MakeClip(string path, int seconds)
		{
			// ffmpeg's lavfi testsrc makes a 320x240 pattern at 10 frames a second for the given
			// number of seconds, encoded as mpeg4. WaitForExit makes sure the file is complete
			// before any folder is opened.
			Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y -f lavfi -i testsrc=duration=" + seconds + ":size=320x240:rate=10 -c:v mpeg4 \"" + path + "\"") { UseShellExecute = false }).WaitForExit();
		}

		public MainWindow()
		{
			// Null when no config exists; Dispose then leaves whatever the test wrote.
			savedConfig = File.Exists(ConfigPath) ? File.ReadAllBytes(ConfigPath) : null;
		}

		public void Dispose()
		{
			// A test that left its window open has it closed through the same handler the window's
			// own close uses.
			if (form != null && !form.IsDisposed)
			{
				Close();
			}
			Drop();
			if (savedConfig != null)
			{
				File.WriteAllBytes(ConfigPath, savedConfig);
			}
		}

		void Drop()
		{
			if (form != null)
			{
				// The form's copy-data channels would go on polling in this process.
				ClipMaster clipMaster = Get<ClipMaster>(form, "clipMaster");
				Get<CopyData>(clipMaster.PopUpControl, "copyData").Channels.Remove("DataClassVP");
				// fileCache and both thumbnail objects each hold a CopyData on DataClass1; the
				// popup control's CopyData holds DataClassVP.
				foreach (object owner in new object[] { Get<object>(form, "fileCache"), Get<object>(form, "ThumbnailObject"), Get<object>(form, "ThumbnailObject2") })
				{
					Get<CopyData>(owner, "copyData").Channels.Remove("DataClass1");
				}
				// A window that closes at once closes before its ThumbGenerator listens for the
				// CloseWindow of its session.
				int pid;
				// The session GUID is padded with spaces so that it matches only as a whole
				// argument of this form's ThumbGenerator.
				if (Arguments("ThumbGenerator.exe", " " + Get<Clip.Components.FileCache>(form, "fileCache").ThumbGeneratorSessionGUID + " ", out pid) != null)
				{
					Process.GetProcessById(pid).Kill();
				}
			}
		}

		#region Helpers
		void Start()
		{
			form = new MainForm();
			form.Show();
			// With a condition that never holds, Pump returns only once its limit of 1 runs out,
			// which gives the new window time to handle its startup messages.
			Pump(() => false, 1);
		}

		void Close()
		{
			// closeMainForm is private, so it is called by name; the wait then lasts until the
			// form has disposed itself.
			Call(form, "closeMainForm");
			Assert.True(Pump(() => form.IsDisposed));
		}

		ThumbViewerCtrl Thumbs { get { return Get<ThumbViewerCtrl>(form, "videoThumbViewer"); } }
		ClipMaster Master { get { return Get<ClipMaster>(form, "clipMaster"); } }

		List<ListVideoThumbItemCtrl> Tiles()
		{
			// listDisplayObjs of the upper list may hold more than tiles, so only
			// ListVideoThumbItemCtrl entries are kept.
			return Get<ArrayList>(Thumbs.viewVideoThumbsItems, "listDisplayObjs").OfType<ListVideoThumbItemCtrl>().ToList();
		}

		// Tile names in display order, top to bottom and left to right.
		string[] Shown()
		{
			return Tiles().OrderBy(t => t.Top).ThenBy(t => t.Left).Select(t => t.FileName).ToArray();
		}

		// As a click in the folder tree: the tree selects the folder, then raises its click.
		void Pick(string folder)
		{
			FolderTreeCtrl tree = Get<FolderTreeCtrl>(form, "folderTreeViewer");
			object path = folder;
			// let_SelectedFolder takes the path by reference as an object, so the string is boxed
			// first.
			tree.ctrlFolderView.let_SelectedFolder(ref path);
			Call(tree, "ctrlFolderView_ClickEvent", tree.ctrlFolderView, EventArgs.Empty);
		}

		// The folder's tiles are there and each has its thumbnail from ThumbGenerator.
		bool Loaded(params string[] names)
		{
			List<ListVideoThumbItemCtrl> tiles = Tiles();
			// An equal count plus every name present means exactly these tiles for distinct names.
			// For example, Loaded("delta.avi") stays false while the three tiles of Dir remain. A
			// tile whose thumbnail has not arrived also keeps it false.
			return tiles.Count == names.Length && names.All(n => tiles.Any(t => t.FileName == n))
				&& tiles.All(t => t.pictureBox.Visible && t.pictureBox.Image != null);
		}

		void Open(string folder, params string[] names)
		{
			Pick(folder);
			Reloads(names);
		}

		void Reloads(params string[] names)
		{
			// If the wait times out, the message lists each tile's name, picture visibility and
			// duration, so the failure shows how far loading got.
			Assert.True(Pump(() => Loaded(names)), string.Join(";", Tiles().Select(t => t.FileName + " " + t.pictureBox.Visible + " " + t.FileVideoDuration)));
		}

		void Click(object sender)
		{
			Call(Thumbs, "Button_Click", sender, EventArgs.Empty);
		}

		static MouseEventArgs LeftButton { get { return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0); } }
		#endregion

		/// <summary>
		/// With Config.xml deleted, the window is expected to start as a trial with Buy Now shown,
		/// at the default width and the full working-area height.
		/// </summary>
		[Fact]
		public void StartsOnABlankConfigAsATrialWithBuyNowShown()
		{
			File.Delete(ConfigPath);
			Start();
			Assert.True(Get<Control>(Get<HeaderCtrl>(form, "headerViewer"), "bmBuyNow").Visible);
			Assert.Equal(new Size(Clip.Components.GlobalValues.C_MAINFROM_DEFAULT_WIDTH, Screen.PrimaryScreen.WorkingArea.Height), form.Size);
			Assert.False(form.IsDisposed);
		}

		[Fact]
		public void AnEndedTrialGives100AndCloses()
		{
			Support.WithEndedTrial(delegate
			{
				form = new MainForm();
				// In an ended trial ForoCheck is expected to return 100 and the shown window to
				// close itself.
				Assert.Equal(100, Call(form, "ForoCheck"));
				form.Show();
				Assert.True(Pump(() => form.IsDisposed));
			});
		}

		[Fact]
		public void PickingAFolderShowsATilePerVideoWithItsThumbnailAndTheOtherFilesBelow()
		{
			Start();
			Open(Dir, "alpha.avi", "beta.avi", "gamma.avi");
			// alpha.avi was made 3 seconds long, so its duration must read 3.0 at a precision of 0
			// decimals.
			Assert.Equal(3.0, Tiles().Single(t => t.FileName == "alpha.avi").FileVideoDuration, 0);
			// The lower list holds the entries that are not videos: the folder "sub" and
			// notes.txt, and none of the clips.
			string[] others = Get<ArrayList>(Thumbs.viewListFileItemCtrls, "listDisplayObjs").OfType<ListFileItemCtrl>().Select(r => r.FileName).ToArray();
			Assert.Contains("sub", others);
			Assert.Contains("notes.txt", others);
			Assert.DoesNotContain("alpha.avi", others);
			FolderInfoBar bar = Get<FolderInfoBar>(Thumbs, "folderInfoBar1");
			Assert.Equal("3 video clips.", bar.DisplayTextFolderInfo1);
			Assert.Equal(Path.GetFileName(Dir), bar.DisplayTextFolderName);
			// The location is shown with a trailing backslash, as the main window joins paths with
			// '\'.
			Assert.Equal(Dir + "\\", bar.DisplayTextFolderLocation);
			// A folder with no files counts none, not the files of the folder before.
			Open(Directory.CreateDirectory(Path.Combine(Dir, "empty")).FullName);
			// The empty folder lies inside Dir, so it goes away with Dir. Open with no names
			// waited for zero tiles before these counts were read.
			Assert.Equal("0 video clips.", bar.DisplayTextFolderInfo1);
			Assert.Equal("0 other file(s), 0 folder(s)", bar.DisplayTextFolderInfo2);
		}

		[Fact]
		public void ClickingAFolderInTheLowerListOpensIt()
		{
			Start();
			Open(Dir, "alpha.avi", "beta.avi", "gamma.avi");
			ListFileItemCtrl row = Get<ArrayList>(Thumbs.viewListFileItemCtrls, "listDisplayObjs").OfType<ListFileItemCtrl>().Single(r => r.FileName == "sub");
			// A double-click on the row of "sub" opens it, so the tiles turn into its single clip.
			Call(row, "pictureBox1_DoubleClick", row, EventArgs.Empty);
			Assert.True(Pump(() => Loaded("delta.avi")));
			Assert.EndsWith("\\", Master.GlobalValues.FolderCurrentPath);
		}

		[Fact]
		public void HistoryButtonsMoveThroughVisitedFolders()
		{
			Start();
			Open(Dir, "alpha.avi", "beta.avi", "gamma.avi");
			Open(Path.Combine(Dir, "sub"), "delta.avi");
			// Going back from "sub" returns to Dir, the first visited folder.
			Click(Thumbs.bmbHistoryLeft);
			Assert.True(Pump(() => Loaded("alpha.avi", "beta.avi", "gamma.avi")));
			Assert.True(Thumbs.bmbHistoryRight.Enabled);
			// Back is disabled because Dir is the first folder in the history, and forward is
			// enabled because "sub" lies ahead.
			Assert.False(Thumbs.bmbHistoryLeft.Enabled);
			Click(Thumbs.bmbHistoryRight);
			Assert.True(Pump(() => Loaded("delta.avi")));
		}

		[Fact]
		public void SortOrderIsAppliedStoredInSortXmlAndRestored()
		{
			Start();
			Open(Dir, "alpha.avi", "beta.avi", "gamma.avi");
			// Before any sort is chosen, the tiles are expected in name order.
			Assert.Equal(new[] { "alpha.avi", "beta.avi", "gamma.avi" }, Shown());
			// The fifth order, by date, has its own slot.
			Master.CreateSortFilter(ClipMaster.SortOrderType.ModifiedDate);
			Assert.Equal(3, Master.GetActiveSortFilter().Length);
			// The clips' sizes grow with their length, so ascending size gives gamma (1 s), beta
			// (2 s), alpha (3 s).
			Call(Thumbs.viewVideoThumbsItems, "InfoBar_DoSort", FolderSectionInfoBar.SortActiveType.SizeAsc);
			Assert.Equal(new[] { "gamma.avi", "beta.avi", "alpha.avi" }, Shown());
			// The chosen order is stored in the folder's [~]\sort.xml, which is read again when
			// the folder is reopened.
			Assert.True(File.Exists(Path.Combine(Dir, "[~]", "sort.xml")));
			try
			{
				Open(Path.Combine(Dir, "sub"), "delta.avi");
				Open(Dir, "alpha.avi", "beta.avi", "gamma.avi");
				Assert.Equal(new[] { "gamma.avi", "beta.avi", "alpha.avi" }, Shown());
			}
			finally
			{
				// File.Delete refuses read-only files, so the attributes are reset first in case
				// the file was written read-only or hidden.
				File.SetAttributes(Path.Combine(Dir, "[~]", "sort.xml"), FileAttributes.Normal);
				File.Delete(Path.Combine(Dir, "[~]", "sort.xml"));
			}
		}

		[Fact]
		public void SectionsExpandAndCollapseAndTheTilesScroll()
		{
			Start();
			// A small window makes the expanded lower list push the tiles beyond the view, which
			// brings up the scroll bar.
			form.Size = new Size(541, 560);
			Open(Dir, "alpha.avi", "beta.avi", "gamma.avi");
			ListFolderItemsCtrl lower = Thumbs.viewListFileItemCtrls;
			int collapsed = lower.Height;
			// The same handler toggles the lower list, so the second call further down collapses
			// it again.
			Call(lower, "pictureBox5_Click", lower, EventArgs.Empty);
			Assert.True(lower.Expanded);
			Assert.True(lower.Height > collapsed);
			Assert.Equal(Thumbs.viewVideoThumbsItems.Bottom, lower.Top);
			AxScrollbarPlusCtl.AxScrollbarPlus bar = Get<AxScrollbarPlusCtl.AxScrollbarPlus>(Thumbs, "axScrollbarPlus1");
			Assert.True(bar.Visible && bar.Max > 0);
			bar.Value = bar.Max;
			// At Value == Max, the tiles are expected to move up by exactly Max pixels.
			Assert.True(Pump(() => Thumbs.viewVideoThumbsItems.Top == -bar.Max));
			Call(lower, "pictureBox5_Click", lower, EventArgs.Empty);
			Assert.False(lower.Expanded);
			Assert.Equal(collapsed, lower.Height);
		}

		[Fact]
		public void CheckAllNoneDeleteMoveAndCopyOnATemporaryFolder()
		{
			// The clips are copied into "work" so that delete and move never touch the clips the
			// other tests share.
			string work = Path.Combine(Dir, "work");
			Directory.CreateDirectory(work);
			foreach (string name in new[] { "alpha.avi", "beta.avi", "gamma.avi" })
			{
				File.Copy(Path.Combine(Dir, name), Path.Combine(work, name));
			}
			Start();
			Open(work, "alpha.avi", "beta.avi", "gamma.avi");
			Click(Thumbs.bmbCheckAll);
			Assert.True(Tiles().All(t => t.IsChecked));
			Click(Thumbs.bmbCheckAllUn);
			Assert.True(Tiles().All(t => !t.IsChecked));

			// The folder dialog opens on the current folder and the question on OK: both are
			// answered OK, so copy and move clash with the clip itself.
			System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer() { Interval = 300 };
			ok.Tick += delegate
			{
				// On each tick, every open form other than the main window has its OK button
				// clicked, which answers both the folder dialog and the question.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
				{
					Button button = ControlsOf<Button>(f).Find(b => b.Text == "OK");
					if (button != null) { button.PerformClick(); }
				}
			};
			ok.Start();
			try
			{
				Tiles().Single(t => t.FileName == "alpha.avi").IsChecked = true;
				Click(Thumbs.bmbDFA_Copy);
				// Copying alpha.avi into its own folder is expected to add "Copy (1) alpha.avi"
				// next to it.
				Reloads("alpha.avi", "beta.avi", "gamma.avi", "Copy (1) alpha.avi");
				Tiles().Single(t => t.FileName == "beta.avi").IsChecked = true;
				Click(Thumbs.bmbDFA_Move);
				// Moving beta.avi into its own folder leaves "Copy (1) beta.avi" and removes
				// beta.avi.
				Reloads("alpha.avi", "gamma.avi", "Copy (1) alpha.avi", "Copy (1) beta.avi");
				Tiles().Single(t => t.FileName == "gamma.avi").IsChecked = true;
				Click(Thumbs.bmbDFA_Delete);
				Reloads("alpha.avi", "Copy (1) alpha.avi", "Copy (1) beta.avi");
				Assert.False(File.Exists(Path.Combine(work, "gamma.avi")));
			}
			finally
			{
				// Disposing the timer stops it clicking in forms opened later.
				ok.Dispose();
			}
		}

		// The command line of the program started with these arguments, from them on, and its process.
		static string Arguments(string program, string arguments, out int pid)
		{
			pid = 0;
			// Every directory of /proc is tried, so this needs a /proc file system.
			foreach (string proc in Directory.GetDirectories("/proc"))
			{
				try
				{
					// cmdline separates arguments with NUL characters; replacing them with spaces
					// lets the argument text be matched as one string.
					string line = File.ReadAllText(Path.Combine(proc, "cmdline")).Replace('\0', ' ');
					int at = line.IndexOf(arguments);
					if (at >= 0 && line.Contains(program))
					{
						// The directory name of a process entry under /proc is its id.
						pid = int.Parse(Path.GetFileName(proc));
						return line.Substring(at).TrimEnd();
					}
				}
				catch (IOException) { }
				catch (UnauthorizedAccessException) { }
			}
			return null;
		}

		[Fact]
		public void PopupsStartWithTheArgumentStringOfTheTileOrTheCheckedClips()
		{
			Start();
			Open(Dir, "alpha.avi", "beta.avi", "gamma.avi");
			// Master.GUID_Session is expected right after the mode in both popup argument strings.
			string session = Master.GUID_Session;
			int pid = 0;
			ListVideoThumbItemCtrl alpha = Tiles().Single(t => t.FileName == "alpha.avi");
			Call(alpha, "bmButton_Click", Get<object>(alpha, "bmPopupNew"), EventArgs.Empty);
			string args = null;
			// The popup is found by its mode and session in the command line and killed as soon as
			// it is found; the arguments are checked afterwards.
			Assert.True(Pump(() => (args = Arguments("ClipsPopup.exe", "|file|" + session + "|", out pid)) != null));
			Process.GetProcessById(pid).Kill();
			// For a single tile the expected arguments are the first popup GUID, the folder with a
			// trailing backslash, the file name, then "true|350|250|".
			Assert.True(args.StartsWith("|file|" + session + "|" + Master.GlobalValues.ListPopupGUID[0] + "|" + Dir + "\\|alpha.avi|true|350|250|"), args);
			Assert.EndsWith("|False|25|0|False", args);

			Tiles().Single(t => t.FileName == "beta.avi").IsChecked = true;
			Tiles().Single(t => t.FileName == "gamma.avi").IsChecked = true;
			// Open Selected starts one popup in playlistcallback mode for the checked clips, named
			// by CallBackGUIDID instead of a folder and file.
			Click(Thumbs.bmbOpenSelected);
			Assert.True(Pump(() => (args = Arguments("ClipsPopup.exe", "|playlistcallback|" + session + "|", out pid)) != null));
			Process.GetProcessById(pid).Kill();
			Assert.StartsWith("|playlistcallback|" + session + "|" + Master.PopUpControl.CallBackGUIDID + "|350|250|", args);
			// The popup reads the checked clips from the call-back XML as it reads a playlist.
			System.Xml.XmlDocument list = new System.Xml.XmlDocument();
			list.LoadXml(Master.PopUpControl.CallPlaylistBackXML);
			Assert.Equal(new[] { "beta.avi", "gamma.avi" }, list.SelectNodes("PlayList/PlayListItem/Item/FN").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).OrderBy(n => n).ToArray());
			// Opening the checked clips is expected to clear every check.
			Assert.True(Tiles().All(t => !t.IsChecked));
		}

		[Fact]
		public void PlayInPlacePausesResumesAndStopsOnAClickInTheVideo()
		{
			Start();
			Open(Dir, "alpha.avi", "beta.avi", "gamma.avi");
			ListFolderItemsCtrl list = Thumbs.viewVideoThumbsItems;
			ListVideoThumbItemCtrl beta = Tiles().Single(t => t.FileName == "beta.avi");
			object playPause = Get<object>(beta, "bmPlayPause");
			// The same button cycles play and pause; the test reads CtlState 3 as playing and 2 as
			// paused, with the player sized to the tile's picture.
			Call(beta, "bmButton_Click", playPause, EventArgs.Empty);
			AxLTMMLib.AxltmmPlayCtrl player = Get<AxLTMMLib.AxltmmPlayCtrl>(list, "vPlayer");
			Assert.Equal(ListVideoThumbItemCtrl.PlayInPlaceStateType.Play, beta.PlayInPlaceState);
			Assert.Equal(3, player.CtlState);
			Assert.Equal(beta.pictureBox.Size, player.Size);
			Call(beta, "bmButton_Click", playPause, EventArgs.Empty);
			Assert.Equal(ListVideoThumbItemCtrl.PlayInPlaceStateType.Pause, beta.PlayInPlaceState);
			Assert.Equal(2, player.CtlState);
			Call(beta, "bmButton_Click", playPause, EventArgs.Empty);
			Assert.Equal(3, player.CtlState);
			// A click in the playing video stops play in place and hides the player.
			Call(list, "vPlayer_ClickEvent", player, EventArgs.Empty);
			Assert.Equal(ListVideoThumbItemCtrl.PlayInPlaceStateType.InActive, beta.PlayInPlaceState);
			Assert.False(player.Visible);
		}

		[Fact]
		public void TheNameBoxShowsTheNameAndAClickSelectsItForTheList()
		{
			Start();
			Open(Dir, "alpha.avi", "beta.avi", "gamma.avi");
			ListVideoThumbItemCtrl gamma = Tiles().Single(t => t.FileName == "gamma.avi");
			EditableTextBox box = Get<EditableTextBox>(gamma, "ETBox");
			Assert.Equal("gamma.avi", box.DisplayText);
			Assert.True(box.Visible && box.Right <= gamma.Width);
			Control label = Get<Control>(box, "label1");
			// The first click on the name selects it; the second one starts editing, with gamma as
			// the list's active object.
			Call(box, "label1_Click", label, EventArgs.Empty);
			Assert.Equal(EditableTextBox.TextBoxStateType.Selected, gamma.TextBoxState);
			Call(box, "label1_Click", label, EventArgs.Empty);
			Assert.True(Thumbs.ActiveEditInprogress);
			Assert.Same(gamma, Thumbs.ActiveObject);
		}

		[Fact]
		public void TheFileMenuOpensClosesOnAClickElsewhereAndExits()
		{
			Start();
			HeaderCtrl header = Get<HeaderCtrl>(form, "headerViewer");
			DropDownMenuTop menu = Get<DropDownMenuTop>(form, "menuDropDownTop");
			// Help opens the drop-down with three items at the given point.
			Call(form, "menuDropDownButtonEvent", HeaderCtrl.TypeTopMenuDropDown.Help, new Point(10, 20));
			Assert.True(menu.Visible);
			Assert.Equal(new[] { "Help Topics", "Activate", "About" }, menu.Controls.Cast<Control>().Select(c => c.Text).ToArray());
			Cursor.Position = form.PointToScreen(new Point(form.ClientSize.Width / 2, form.ClientSize.Height - 30));
			// 0x0201 is the Windows left-button-down message; with the cursor placed in the lower
			// client area away from the menu, the form's PreFilterMessage is expected to close the
			// menu.
			Message down = Message.Create(form.Handle, 0x0201, IntPtr.Zero, IntPtr.Zero);
			form.PreFilterMessage(ref down);
			Assert.False(menu.Visible);

			Call(form, "menuDropDownButtonEvent", HeaderCtrl.TypeTopMenuDropDown.File, new Point(10, 20));
			Assert.Equal(new[] { "Open", "Options", "Exit" }, menu.Controls.Cast<Control>().Select(c => c.Text).ToArray());
			// The third File item, Exit, closes the window.
			Call(menu, "item_Click", menu.Controls[2], EventArgs.Empty);
			Assert.True(Pump(() => form.IsDisposed));
		}

		[Fact]
		public void ControlBarsResizeThePanesAndTheGripResizesTheWindow()
		{
			Start();
			Control tree = Get<Control>(form, "folderTreeViewer");
			Control bar = Get<Control>(form, "cbHorizontal0");
			int height = tree.Height;
			// The cursor sits 60 pixels below the middle of the bar, so the down, move and up
			// sequence drags the bar about that far, hence the 50-70 range.
			Cursor.Position = form.PointToScreen(new Point(100, bar.Top + bar.Height / 2 + 60));
			Call(form, "pnlControlBarCol0_MouseDown", bar, LeftButton);
			Call(form, "pnlControlBarCol0_MouseMove", bar, LeftButton);
			Call(form, "pnlControlBarCol0_MouseUp", bar, LeftButton);
			Assert.InRange(tree.Height - height, 50, 70);
			Assert.Equal(tree.Bottom, bar.Top);

			// A click on the grip after a bar drag keeps the window's size.
			Size size = form.Size;
			Call(form, "pnlResize_MouseDown", form, LeftButton);
			Call(form, "pnlResize_MouseUp", form, LeftButton);
			Assert.Equal(size, form.Size);

			// The cursor is set 640 by 700 pixels from the window's top-left corner, and the drag
			// is expected to make the window exactly that size.
			Cursor.Position = new Point(form.Left + 640, form.Top + 700);
			Call(form, "pnlResize_MouseDown", form, LeftButton);
			Call(form, "pnlResize_MouseMove", form, LeftButton);
			Call(form, "pnlResize_MouseUp", form, LeftButton);
			Assert.Equal(new Size(640, 700), form.Size);
			// After the resize, the thumbnail view is expected to end 9 pixels inside the client
			// area's right edge.
			Assert.Equal(form.ClientSize.Width - 9, Thumbs.Right);
		}

		[Fact]
		public void TheCpuMeterShowsTheProcessorLoad()
		{
			Start();
			CPUInfo cpu = Get<CPUInfo>(form, "cpuInfo");
			// -1 cannot be a real reading, so the wait ends only when the meter stores a new
			// value.
			cpu.CPULoad = -1;
			Assert.True(Pump(() => cpu.CPULoad >= 0, 5));
			Assert.InRange(cpu.CPULoad, 0, 100);
		}

		[Fact]
		public void ShutdownWritesConfigXmlAndTheNextStartReadsIt()
		{
			File.Delete(ConfigPath);
			Start();
			// Size and location are changed before closing so the saved config differs from the
			// defaults.
			form.Size = new Size(600, 700);
			form.Location = new Point(30, 40);
			Close();
			Assert.Contains("<SizeFormWidth>600</SizeFormWidth>", File.ReadAllText(ConfigPath));
			// Drop removes this form's channels and its ThumbGenerator before a second window
			// starts with the same config.
			Drop();
			Start();
			Assert.Equal(new Size(600, 700), form.Size);
			Assert.Equal(new Point(30, 40), form.Location);
		}

		[Fact]
		public void ANewThumbnailFromAPopupUpdatesTheTile()
		{
			Start();
			Open(Dir, "alpha.avi", "beta.avi", "gamma.avi");
			ListVideoThumbItemCtrl beta = Tiles().Single(t => t.FileName == "beta.avi");
			Image before = beta.pictureBox.Image;
			// As the popup does: the new frame goes into the cache, then [NewThumbnail] is sent.
			Bitmap red = new Bitmap(320, 240);
			using (Graphics g = Graphics.FromImage(red)) { g.Clear(Color.Red); }
			// The red frame is written to the cache of beta's folder, and the finally block
			// deletes it again.
			new CYSADEX.Clips.ThumbnailObj().SaveThumbnailImageToCache(red, beta.FilePath, "beta.avi");
			// A plain Control provides a window handle for sending, standing in for the popup's
			// window.
			Control popup = new Control();
			CopyData copyData = new CopyData();
			copyData.AssignHandle(popup.Handle);
			copyData.Channels.Add("DataClassVP");
			try
			{
				DataClassVP message = new DataClassVP("[NewThumbnail]");
				message.FilePath = beta.FilePath;
				message.FileName = "beta.avi";
				message.ImageToTransmit = red;
				copyData.Channels["DataClassVP"].Send(message);
				Assert.True(Pump(() => beta.pictureBox.Image != before));
				Bitmap shown = (Bitmap)beta.pictureBox.Image;
				Color middle = shown.GetPixel(shown.Width / 2, shown.Height / 2);
				// The test allows some slack instead of requiring an exact red, so thumbnail
				// scaling or JPEG storage cannot fail it.
				Assert.True(middle.R > 200 && middle.G < 60, middle.ToString());
			}
			finally
			{
				copyData.Channels.Remove("DataClassVP");
				popup.Dispose();
				// Deleting the red thumbnail keeps it from staying in the cache of the shared
				// folder.
				File.Delete(Path.Combine(Dir, "[~]", "beta.avi.jpg"));
			}
		}
	}
}
