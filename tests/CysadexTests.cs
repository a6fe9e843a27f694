/*
 * CYSADEX's CopyData between two processes, ThumbnailObj's cache and image checks,
 * PlayListMaster's saving and names, BitmapButton's images.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CYSADEX.Clips;
using CYSADEX.CustomControls;
using CYSADEX.Components.InterProcess.Win32;
using Xunit;
using DataReceivedEventArgs = CYSADEX.Components.InterProcess.Win32.DataReceivedEventArgs;

namespace Tests
{
	/// <summary>
	/// Both sides of the copy-data channel run in real processes here, so message pumping and the
	/// session filter matter more than timing.
	/// </summary>
	public class Cysadex
	{
		[Fact]
		public void CopyDataReachesTheRegisteredChannelsOfAnotherProcess()
		{
			// Two CopyData objects share one window handle: `both` listens on DataClass1 and
			// DataClassVP, `vpOnly` only on DataClassVP, so the test can see that each object gets
			// only the channels it registered.
			Form form = new Form();
			CopyData both = new CopyData();
			both.AssignHandle(form.Handle);
			both.Channels.Add("DataClass1");
			both.Channels.Add("DataClassVP");
			CopyData vpOnly = new CopyData();
			vpOnly.AssignHandle(form.Handle);
			vpOnly.Channels.Add("DataClassVP");
			// Other test runs on the machine share the channels: only this run's session counts.
			string session = Guid.NewGuid().ToString();
			List<object> received = new List<object>();
			List<object> receivedVPOnly = new List<object>();
			int threadId = -1;
			both.DataReceived += delegate(object sender, DataReceivedEventArgs e)
			{
				// Stores the handler's thread so that the final check can require delivery on the
				// test's own thread.
				if (ofSession(e.Data, session)) { received.Add(e.Data); threadId = Thread.CurrentThread.ManagedThreadId; }
			};
			vpOnly.DataReceived += delegate(object sender, DataReceivedEventArgs e) { if (ofSession(e.Data, session)) { receivedVPOnly.Add(e.Data); } };

			// CopyDataPeer.exe runs under mono with the session as its only argument, and it sends
			// a DataClass1 and a DataClassVP at once, so the first wait is for those two.
			Process peer = Process.Start(new ProcessStartInfo("mono", "\"" + Support.BinPath("CopyDataPeer.exe") + "\" " + session) { UseShellExecute = false });
			Assert.True(Support.Pump(() => received.Count >= 2));
			// The peer answers an Echo of this session with EchoReply and then ends, which makes a
			// third message and lets WaitForExit return.
			DataClass1 echo = new DataClass1("Echo");
			echo.SessionID = session;
			both.Channels["DataClass1"].Send(echo);
			Assert.True(Support.Pump(() => received.Count >= 3));
			Assert.True(peer.WaitForExit(10000));
			// Clearing the channels stops both objects from receiving after the test.
			both.Channels.Clear();
			vpOnly.Channels.Clear();

			DataClass1 data1 = (DataClass1)received.Find(o => o is DataClass1 && ((DataClass1)o).CommandLine == "FromPeer");
			DataClassVP dataVP = (DataClassVP)received.Find(o => o is DataClassVP);
			Assert.Equal(new Size(3, 2), data1.ImageToTransmit.Size);
			Assert.Equal(new Size(3, 2), dataVP.ImageToTransmit.Size);
			Assert.Contains(received, o => o is DataClass1 && ((DataClass1)o).CommandLine == "EchoReply");
			// The test expects its own Echo not to come back to it, even though it sends on a
			// channel it also listens to.
			Assert.DoesNotContain(received, o => o is DataClass1 && ((DataClass1)o).CommandLine == "Echo");
			Assert.Equal(Thread.CurrentThread.ManagedThreadId, threadId);
			// vpOnly must get exactly the peer's DataClassVP and none of the DataClass1 traffic.
			Assert.Single(receivedVPOnly);
			Assert.IsType<DataClassVP>(receivedVPOnly[0]);
		}

		/// <summary>
		/// DataClass1 carries the session in SessionID and DataClassVP in GUID_Session; any other
		/// object, or another session, gives false.
		/// </summary>
		private static bool ofSession(object data, string session)
		{
			return (data is DataClass1 && ((DataClass1)data).SessionID == session) ||
				(data is DataClassVP && ((DataClassVP)data).GUID_Session == session);
		}

		/// <summary>
		/// ThumbGenerator answers a failed frame grab with a 2x2 image, and ClipsCheckImage is
		/// expected to map that size to ThumbGenFailed. A real 30x20 thumbnail maps back to
		/// ImageOK. Because `type` starts as ImageOK, the first assertion shows that the call
		/// changed it.
		/// </summary>
		[Fact]
		public void ClipsCheckImageReadsTheTwoPixelAnswer()
		{
			ThumbnailObj thumbnailObj = new ThumbnailObj();
			ThumbnailObj.ClipsCheckImageType type = ThumbnailObj.ClipsCheckImageType.ImageOK;

			thumbnailObj.ClipsCheckImage(new Bitmap(2, 2), 100, 80, ref type);
			Assert.Equal(ThumbnailObj.ClipsCheckImageType.ThumbGenFailed, type);
			thumbnailObj.ClipsCheckImage(new Bitmap(30, 20), 100, 80, ref type);
			Assert.Equal(ThumbnailObj.ClipsCheckImageType.ImageOK, type);
		}

		[Fact]
		public void PlayListMasterSavesAPlaylistThatLoadsBackAndRefusesItsName()
		{
			PlayListMaster playListMaster = new PlayListMaster();
			// A new GUID in the name keeps this playlist from colliding with files left by earlier
			// runs.
			string name = "cysadex " + Guid.NewGuid().ToString();
			string xml = "<PlayList><PlayListItem>" + new CYSADEX.ToolKit().CreateNodeXML("Name", name) + "<Item><FN>a.avi</FN></Item><Item><FN>b.avi</FN></Item></PlayListItem></PlayList>";
			string used = string.Empty;
			string message = string.Empty;
			// The file path is built as folder + name, so the test relies on the returned folder
			// ending with a separator.
			string folder = playListMaster.CheckForClipsSpecialFolder(ThumbnailObj.ClipsSpecialFolder.Playlists);

			// The XML holds one PlayListItem with two Items, so the test expects one tree node
			// whose second child is b.avi.
			TreeNode[] loaded = playListMaster.LoadPlayListFromXML(xml);
			Assert.Equal("b.avi", Assert.Single(loaded).Nodes[1].Text);
			Assert.True(playListMaster.ValidateFileName(name, ref message));
			Assert.True(playListMaster.savePlaylistToDefaultLocation(name, xml, true, ref used));
			// The name that passed validation before saving must be refused once the file exists.
			// The file is loaded and deleted before the asserts run, so a failing assert does not
			// leave it behind.
			bool refused = !playListMaster.ValidateFileName(name, ref message);
			XmlDocument first = new XmlDocument();
			first.Load(folder + name + ".clpl");
			File.Delete(folder + name + ".clpl");

			Assert.True(refused);
			Assert.Equal("Playlist name already exists.", message);
			Assert.Equal(2, first.SelectNodes("PlayList/PlayListItem/Item").Count);
		}

		[Fact]
		public void BitmapButtonShowsTheDisabledImageAndTheSecondSet()
		{
			BitmapButton button = new BitmapButton();
			// All three images are 8x6, and the button is expected to take that size from them.
			button.LoadAllImagesStandardButton(filled(Color.Red), filled(Color.Green), filled(Color.Blue));
			// The last assertion expects slot 5 of ImageRollover to be the image drawn once
			// DualStateActive is set on an enabled button.
			button.ImageRollover[5] = filled(Color.Yellow);
			Assert.Equal(new Size(8, 6), button.Size);

			Assert.Equal(Color.Red.ToArgb(), shown(button));
			button.Enabled = false;
			Assert.Equal(Color.Blue.ToArgb(), shown(button));
			button.Enabled = true;
			button.DualStateActive = true;
			Assert.Equal(Color.Yellow.ToArgb(), shown(button));
		}

		private static Bitmap filled(Color color)
		{
			Bitmap bitmap = new Bitmap(8, 6);
			using (Graphics g = Graphics.FromImage(bitmap)) { g.Clear(color); }
			return bitmap;
		}

		/// <summary>
		/// Draws the control into a bitmap of its own size and returns the centre pixel; for the
		/// 8x6 button that is pixel (4, 3).
		/// </summary>
		private static int shown(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
			return bitmap.GetPixel(4, 3).ToArgb();
		}
	}
}
