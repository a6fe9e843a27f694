/*
 * The ThumbGenerator.exe stand-in answers the main window's ThumbnailObj over DataClass1.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CYSADEX.Clips;
using Xunit;
using FileInfo = CYSADEX.Clips.FileInfo;

namespace Tests
{
	/// <summary>
	/// End-to-end test that starts the real ThumbGenerator process under mono and drives it through
	/// a ThumbnailObj bound to a window handle.
	/// </summary>
	public class ThumbGeneratorRun
	{
		[Fact]
		public void ThumbnailObjGetsFramesDurationsAndTheCacheFromThumbGenerator()
		{
			string folder = Path.Combine(Path.GetTempPath(), "thumbgenerator-" + Guid.NewGuid());
			Directory.CreateDirectory(folder);
			// ffmpeg renders a two-second 320x240 test pattern at 10 frames per second, which is
			// where the expected duration 2.0 and the dimensions "320|240" come from.
			Process.Start(new ProcessStartInfo("ffmpeg", "-v error -f lavfi -i testsrc=duration=2:size=320x240:rate=10 \"" + Path.Combine(folder, "clip.avi") + "\"") { UseShellExecute = false }).WaitForExit();
			Process generator = Process.Start(new ProcessStartInfo("mono", "\"" + Support.BinPath("ThumbGenerator.exe") + "\" 800 100 " + Guid.NewGuid() + " true") { UseShellExecute = false });
			string inboxStart = generator.Id + "-";
			string channel = Path.Combine(Path.GetTempPath(), "DataClass1");
			// A directory named after the generator's process id followed by a dash must appear
			// under the shared DataClass1 folder before any request is sent.
			Assert.True(Support.Pump(() => Directory.Exists(channel) && Directory.GetDirectories(channel, inboxStart + "*").Length > 0));

			Form form = new Form();
			ThumbnailObj thumbnailObj = new ThumbnailObj();
			thumbnailObj.LoadCopyData_InterProcess(form.Handle);
			// Other test runs on the machine share the channel: only answers for this folder count.
			List<FileInfo> received = new List<FileInfo>();
			thumbnailObj.OnReceivedImageFromThumbGen += delegate(FileInfo fileInfo) { if (fileInfo.FilePath == folder + "\\") { received.Add(fileInfo); } };
			try
			{
				thumbnailObj.RequestThumbnail(folder + "\\", "clip.avi");
				Assert.True(Support.Pump(() => received.Count >= 1));
				// 192x144 keeps the 4:3 ratio of the 320x240 source.
				Assert.Equal(new Size(192, 144), received[0].ThumbImage.Size);
				Assert.Equal(2.0, received[0].Duration, 1);
				Assert.True(File.Exists(Path.Combine(folder, "[~]", "clip.avi.jpg")));

				// Answered from the [~] cache, before any message could come back.
				int count = received.Count;
				thumbnailObj.RequestThumbnail(folder + "\\", "clip.avi");
				// This is checked without Pump, so the cached answer has to arrive synchronously
				// inside RequestThumbnail.
				Assert.Equal(count + 1, received.Count);
				Assert.Equal(2.0, received[count].Duration, 1);
				Assert.Equal("320|240", received[count].Dimensions);

				// A missing file still gets an answer; ClipsCheckImage then reads its image as
				// VideoFileNotFound.
				thumbnailObj.RequestThumbnail(folder + "\\", "gone.avi");
				Assert.True(Support.Pump(() => received.Exists(f => f.FileName == "gone.avi")));
				ThumbnailObj.ClipsCheckImageType type = ThumbnailObj.ClipsCheckImageType.ImageOK;
				thumbnailObj.ClipsCheckImage(received.Find(f => f.FileName == "gone.avi").ThumbImage, 100, 80, ref type);
				Assert.Equal(ThumbnailObj.ClipsCheckImageType.VideoFileNotFound, type);
			}
			finally
			{
				// The generator is killed only if it is still running, and the recursive delete
				// also removes the [~] cache.
				if (!generator.HasExited) { generator.Kill(); }
				Directory.Delete(folder, true);
			}
		}
	}
}
