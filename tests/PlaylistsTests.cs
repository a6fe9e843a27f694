using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Clip.CustomControls;
using Clip.CustomControls.Mini;
using CYSADEX.Clips;
using Xunit;
using static Tests.Support;
using FileInfo = CYSADEX.Clips.FileInfo;

namespace Tests
{
	/// <summary>
	/// The playlists manager as MainForm joins it, on playlists saved in My Documents\Clips\Playlists.
	/// Mono fixes My Documents at process start, so each test writes its own uniquely named
	/// playlists there and removes them afterwards. Thumbnails are answered the way the generator
	/// answers them, through ThumbnailObj.NewThumbnailCreated.
	/// </summary>
	public class PlaylistsTests : IDisposable
	{
		const string ClipDir = "C:\\v\\";
		string tag = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
		string folder = new PlayListMaster().CheckForClipsSpecialFolder(ThumbnailObj.ClipsSpecialFolder.Playlists);
		ThumbnailObj thumbs = new ThumbnailObj();
		PlayListManagerCtrl manager = new PlayListManagerCtrl();
		Form form = new Form();

		public void Dispose()
		{
			form.Dispose();
			foreach (string f in Directory.GetFiles(folder, "*" + tag + "*"))
				File.Delete(f);
		}

		string write(string name, params string[] clips)
		{
			string xml = "<PlayList><PlayListItem><Name><![CDATA[" + name + "]]></Name>";
			foreach (string c in clips)
				xml += "<Item><FP><![CDATA[" + ClipDir + "]]></FP><FN><![CDATA[" + c + "]]></FN></Item>";
			File.WriteAllText(folder + name + ".clpl", xml + "</PlayListItem></PlayList>");
			return folder + name + ".clpl";
		}

		PLMItem load(string path)
		{
			manager.ClipMaster = new Clip.ClipMaster();
			manager.FileCache = new Clip.Components.FileCache();
			manager.ThumbObject = thumbs;
			manager.Size = new Size(400, 400);
			form.Controls.Add(manager);
			form.Show();
			manager.LoadAllPlayLists(PlayListManagerCtrl.SortStateType.Name);
			Application.DoEvents();
			return ControlsOf<PLMItem>(manager).Find(i => i.FilePathNamePlayList == path);
		}

		static void click(Control tile, string text)
		{
			ControlsOf<Button>(tile).Find(b => b.Text == text).PerformClick();
		}

		/// <summary>
		/// The generator's answers for the clips, so the picture strip completes; a clip named
		/// "missing" gets the 1x1 image the generator sends for a video it cannot find.
		/// </summary>
		void answer(params string[] clips)
		{
			foreach (string c in clips)
			{
				FileInfo fi = new FileInfo();
				fi.FilePath = ClipDir;
				fi.FileName = c;
				fi.ThumbImage = c.StartsWith("missing") ? new Bitmap(1, 1) : new Bitmap(32, 24);
				thumbs.NewThumbnailCreated(fi);
			}
		}

		static string names(string path)
		{
			System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
			dom.Load(path);
			string s = "";
			foreach (System.Xml.XmlNode n in dom.SelectNodes("PlayList/PlayListItem/Item/FN"))
				s += n.InnerText + ",";
			return s;
		}

		static Bitmap strip(string path)
		{
			System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
			dom.Load(path);
			return new Bitmap(new MemoryStream(Convert.FromBase64String(dom.SelectSingleNode("PlayList/PlayListItem/PS").InnerText)));
		}

		[Fact]
		public void DropMoveRemoveAndGoToFolderChangeThePlaylistFile()
		{
			string path = write(tag, "a.avi", "b.avi");
			PLMItem item = load(path);
			Assert.Equal(2, item.getCountOfPlayList());
			// A clip already in the list is refused while the item is collapsed too.
			Assert.False(item.AddVideoItem(ClipDir, "a.avi"));
			Assert.Equal(2, item.getCountOfPlayList());

			item.Expanded = true;
			Assert.Equal(2, ControlsOf<PLMItemVideo>(item).Count);

			DataObject drag = new DataObject(DataFormats.Text, ClipDir + "<|>c.avi");
			Call(item, "OnDragDrop", new DragEventArgs(drag, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
			Assert.Equal("a.avi,b.avi,c.avi,", names(path));

			List<PLMItemVideo> tiles = ControlsOf<PLMItemVideo>(item);
			click(tiles.Find(t => t.FileName == "a.avi"), ">");
			answer("a.avi", "a.avi", "b.avi", "c.avi");
			Assert.Equal("b.avi,a.avi,c.avi,", names(path));

			click(tiles.Find(t => t.FileName == "c.avi"), "X");
			answer("a.avi", "b.avi");
			Assert.Equal("b.avi,a.avi,", names(path));
			Assert.Equal(64, strip(path).Width);

			// A clip the generator cannot find leaves no picture in the strip.
			item.AddVideoItem(ClipDir, "missing.avi");
			answer("a.avi", "b.avi", "missing.avi");
			Assert.Equal(64, strip(path).Width);

			string folderAsked = null;
			manager.OnGoToSourceDirectory += delegate(string p) { folderAsked = p; };
			click(tiles.Find(t => t.FileName == "b.avi"), "F");
			Assert.Equal(ClipDir, folderAsked);
		}

		/// <summary>
		/// Renaming onto a name already taken saves under "name(2)", and the Name node inside the
		/// file follows it (PlayListMaster used to look for Name without CDATA).
		/// </summary>
		[Fact]
		public void RenameOntoTakenNameSavesNumberedFileWithThatName()
		{
			string path = write(tag + "x", "a.avi");
			write(tag + "y");
			PLMItem item = load(path);

			item.TextBoxState = EditableTextBox.TextBoxStateType.Editing;
			ControlsOf<TextBox>(item.TextBoxPlayListName)[0].Text = tag + "y";
			item.TextBoxState = EditableTextBox.TextBoxStateType.Display;

			Assert.False(File.Exists(path));
			string renamed = folder + tag + "y(2).clpl";
			Assert.Contains("<![CDATA[" + tag + "y(2)]]>", File.ReadAllText(renamed));
			Assert.Equal("a.avi,", names(renamed));

			item.AddVideoItem(ClipDir, "b.avi");
			answer("a.avi", "b.avi");
			Assert.Equal("b.avi,a.avi,", names(renamed));
		}

		/// <summary>A popup reports a new playlist by its file name in lower case.</summary>
		[Fact]
		public void PlaylistMadeInPopupIsAddedWhateverTheCaseOfItsName()
		{
			load(write(tag + "A"));
			string path = write(tag + "Mixed", "a.avi");
			manager.UpdatePlayListDisplay((tag + "Mixed.clpl").ToLower());
			Assert.Equal(1, ControlsOf<PLMItem>(manager).Find(i => i.FilePathNamePlayList == path).getCountOfPlayList());
		}

		/// <summary>
		/// The strip's thumbnails are asked for by the path as the playlist holds it, capitals
		/// included; here they come from the folder's [~] cache.
		/// </summary>
		[Fact]
		public void PictureStripComesForClipsInAFolderWithCapitals()
		{
			string clips = Path.Combine(Path.GetTempPath(), "MyClips " + tag);
			Directory.CreateDirectory(Path.Combine(clips, "[~]"));
			try
			{
				File.WriteAllText(Path.Combine(clips, "Clip.avi"), "");
				new Bitmap(32, 24).Save(Path.Combine(clips, "[~]", "Clip.avi.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
				File.WriteAllText(Path.Combine(clips, "[~]", "[~].xml"), "<FS><F><FN>Clip.avi</FN><SN>0</SN><DU>1</DU><DI>32|24</DI></F></FS>");
				string path = folder + tag + ".clpl";
				File.WriteAllText(path, "<PlayList><PlayListItem><Name><![CDATA[" + tag + "]]></Name><Item><FP><![CDATA[" + clips + "\\]]></FP><FN><![CDATA[Clip.avi]]></FN></Item></PlayListItem></PlayList>");
				PLMItem item = load(path);
				Assert.NotNull(Get<PictureBox>(item, "pbPictureStrip").Image);
			}
			finally
			{
				Directory.Delete(clips, true);
			}
		}

		[Fact]
		public void DeleteConfirmedRemovesFileAndItem()
		{
			string path = write(tag, "a.avi");
			PLMItem item = load(path);
			Timer ok = new Timer();
			ok.Interval = 200;
			ok.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f != form) { Button b = ControlsOf<Button>(f).Find(x => x.Text == "OK"); if (b != null) { ok.Stop(); b.PerformClick(); return; } }
			};
			ok.Start();
			Get<Button>(item, "bmbDelete").PerformClick();

			Assert.False(File.Exists(path));
			Assert.DoesNotContain(item, ControlsOf<PLMItem>(manager));
		}
	}
}
