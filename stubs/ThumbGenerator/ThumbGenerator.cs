/*
 * Stands in for ThumbGenerator.exe, the product's separate thumbnail program, whose code is not in
 * the project. The main window starts it as "ThumbGenerator.exe 800 100 <session guid> true" and
 * talks to it over the "DataClass1" channel of CYSADEX's CopyData, registered on a hidden window.
 * [SingleImageRequest] grabs a frame with ffmpeg and reads the duration and size with ffprobe,
 * keeps the [~] cache of the clip's folder (<name>.jpg at most 192 pixels and an F entry in [~].xml)
 * and replies [ReturnSingleRequestImage]; a missing video is answered with a 1x1 image and a failed
 * grab with a 2x2 image, the sizes ThumbnailObj.ClipsCheckImage reads. [CacheClean] drops the cache
 * of videos no longer in the folder, CloseWindow with its own session id (the third argument) ends
 * the program, and other commands are ignored.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using CYSADEX;
using CYSADEX.Clips;
using CYSADEX.Components.InterProcess.Win32;
using DataReceivedEventArgs = CYSADEX.Components.InterProcess.Win32.DataReceivedEventArgs;
using DataReceivedEventHandler = CYSADEX.Components.InterProcess.Win32.DataReceivedEventHandler;

namespace ThumbGenerator
{
	public class ThumbGeneratorForm : Form
	{
		#region Constants
		private const string C_CHANNEL = "DataClass1";
		private const string C_CLOSE_WINDOW = "CloseWindow";
		private const string C_CACHE_XML = "[~].xml";
		private const int C_THUMB_MAX_SIZE = 192;
		#endregion

		#region Variables
		private CopyData copyData = null;
		private ToolKit toolKit = new ToolKit();
		private static string sessionID = null;
		#endregion

		[STAThread]
		static void Main(string[] args)
		{
			sessionID = (args.Length > 2) ? args[2] : null;
			new ThumbGeneratorForm();
			Application.Run();
		}

		/// <summary>
		/// The window is never shown; its handle carries the channel.
		/// </summary>
		public ThumbGeneratorForm()
		{
			this.ShowInTaskbar = false;
			this.CreateHandle();
			copyData = new CopyData();
			copyData.AssignHandle(this.Handle);
			copyData.Channels.Add(C_CHANNEL);
			copyData.DataReceived += new DataReceivedEventHandler(copyData_DataReceived);
		}

		private void copyData_DataReceived(object sender, DataReceivedEventArgs e)
		{
			DataClass1 dataReceived = e.Data as DataClass1;
			if (dataReceived == null)
			{
				return;
			}
			if (dataReceived.CommandLine == DataClass1.ComLine_GenSingleImageRequest)
			{
				copyData.Channels[C_CHANNEL].Send(singleImageRequest(dataReceived));
			}
			else if (dataReceived.CommandLine == DataClass1.C_CacheClean)
			{
				cacheClean(dataReceived.DirectoryLocation);
			}
			// FileCache.sendDataItem carries the session id in FileName.
			else if (dataReceived.CommandLine == C_CLOSE_WINDOW && dataReceived.FileName == sessionID)
			{
				copyData.Channels.Clear();
				Application.Exit();
			}
		}

		#region Requests
		private DataClass1 singleImageRequest(DataClass1 request)
		{
			DataClass1 reply = new DataClass1(DataClass1.ComLine_ReturnSingleImageRequest);
			reply.SessionID = request.SessionID;
			reply.FileName = request.FileName;
			reply.DirectoryLocation = request.DirectoryLocation;

			string folder = localPath(request.DirectoryLocation);
			string videoPathName = Path.Combine(folder, request.FileName);
			if (!File.Exists(videoPathName))
			{
				reply.ImageToTransmit = new Bitmap(1, 1);
				return reply;
			}

			double duration = 0;
			Size size = Size.Empty;
			Image frame = null;
			if (probe(videoPathName, ref duration, ref size))
			{
				frame = grabFrame(videoPathName, duration / 10);
			}
			if (frame == null)
			{
				reply.ImageToTransmit = new Bitmap(2, 2);
				return reply;
			}

			Image thumb = toolKit.GetThumbSizedImage(frame, C_THUMB_MAX_SIZE);
			reply.ImageToTransmit = thumb;
			reply.Duration = duration;
			reply.Dimensions = string.Format("{0}|{1}", size.Width, size.Height);
			try
			{
				writeCache(folder, request.FileName, thumb, new System.IO.FileInfo(videoPathName).Length, duration, reply.Dimensions);
			}
			catch
			{
				// A folder that takes no cache still gets its thumbnail.
			}
			return reply;
		}

		/// <summary>
		/// Writes [~]\name.jpg and the file's F entry in [~]\[~].xml.
		/// </summary>
		private void writeCache(string folder, string fileName, Image thumb, long fileSize, double duration, string dimensions)
		{
			string cacheFolder = Path.Combine(folder, ThumbnailObj.C_CACHE_FOLDER);
			Directory.CreateDirectory(cacheFolder);
			thumb.Save(Path.Combine(cacheFolder, fileName + ".jpg"), ImageFormat.Jpeg);

			XmlDocument cacheXMLDoc = loadCacheXML(cacheFolder);
			XmlNode rootNode = cacheXMLDoc.SelectSingleNode("FS");
			removeEntry(rootNode, fileName);
			XmlElement fileNode = cacheXMLDoc.CreateElement("F");
			addNode(fileNode, "FN", fileName);
			addNode(fileNode, "SN", fileSize.ToString());
			addNode(fileNode, "DU", duration.ToString());
			addNode(fileNode, "DI", dimensions);
			rootNode.AppendChild(fileNode);
			cacheXMLDoc.Save(Path.Combine(cacheFolder, C_CACHE_XML));
		}

		/// <summary>
		/// Drops the thumbnails and entries of videos no longer in the folder.
		/// </summary>
		private void cacheClean(string directoryLocation)
		{
			string folder = localPath(directoryLocation);
			string cacheFolder = Path.Combine(folder, ThumbnailObj.C_CACHE_FOLDER);
			if (directoryLocation == string.Empty || !Directory.Exists(cacheFolder))
			{
				return;
			}
			try
			{
				foreach (string imageFile in Directory.GetFiles(cacheFolder, "*.jpg"))
				{
					if (!File.Exists(Path.Combine(folder, Path.GetFileNameWithoutExtension(imageFile))))
					{
						File.Delete(imageFile);
					}
				}
				XmlDocument cacheXMLDoc = loadCacheXML(cacheFolder);
				XmlNode rootNode = cacheXMLDoc.SelectSingleNode("FS");
				foreach (XmlNode fileNode in rootNode.SelectNodes("F"))
				{
					if (!File.Exists(Path.Combine(folder, fileNode.SelectSingleNode("FN").InnerText)))
					{
						rootNode.RemoveChild(fileNode);
					}
				}
				cacheXMLDoc.Save(Path.Combine(cacheFolder, C_CACHE_XML));
			}
			catch
			{ }
		}
		#endregion

		#region Cache XML
		private XmlDocument loadCacheXML(string cacheFolder)
		{
			XmlDocument cacheXMLDoc = new XmlDocument();
			try
			{
				cacheXMLDoc.Load(Path.Combine(cacheFolder, C_CACHE_XML));
			}
			catch
			{
				cacheXMLDoc.LoadXml("<FS/>");
			}
			if (cacheXMLDoc.SelectSingleNode("FS") == null)
			{
				cacheXMLDoc.LoadXml("<FS/>");
			}
			return cacheXMLDoc;
		}

		private void removeEntry(XmlNode rootNode, string fileName)
		{
			foreach (XmlNode fileNode in rootNode.SelectNodes("F"))
			{
				XmlNode nameNode = fileNode.SelectSingleNode("FN");
				if (nameNode != null && nameNode.InnerText.ToLower() == fileName.ToLower())
				{
					rootNode.RemoveChild(fileNode);
				}
			}
		}

		private void addNode(XmlElement parent, string name, string text)
		{
			XmlElement node = parent.OwnerDocument.CreateElement(name);
			node.InnerText = text;
			parent.AppendChild(node);
		}
		#endregion

		#region ffmpeg
		/// <summary>
		/// The main window joins paths with '\'.
		/// </summary>
		private static string localPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Duration in seconds and frame size of the first video stream, read with ffprobe.
		/// </summary>
		private bool probe(string videoPathName, ref double duration, ref Size size)
		{
			string output = run("ffprobe", string.Format("-v error -select_streams v:0 -show_entries stream=width,height:format=duration -of default=noprint_wrappers=1 \"{0}\"", videoPathName));
			int width = 0, height = 0;
			foreach (string line in output.Split('\n'))
			{
				string[] pair = line.Trim().Split('=');
				if (pair.Length != 2) { continue; }
				if (pair[0] == "width") { int.TryParse(pair[1], out width); }
				else if (pair[0] == "height") { int.TryParse(pair[1], out height); }
				else if (pair[0] == "duration") { double.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out duration); }
			}
			size = new Size(width, height);
			return width > 0 && height > 0;
		}

		/// <summary>
		/// The frame at the given second, through a temporary file; null when ffmpeg gives none.
		/// </summary>
		private Image grabFrame(string videoPathName, double seconds)
		{
			string framePathName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".png");
			try
			{
				run("ffmpeg", string.Format(CultureInfo.InvariantCulture, "-v error -y -ss {0:0.###} -i \"{1}\" -frames:v 1 \"{2}\"", seconds, videoPathName, framePathName));
				if (!File.Exists(framePathName))
				{
					return null;
				}
				using (FileStream stream = new FileStream(framePathName, FileMode.Open, FileAccess.Read))
				{
					return new Bitmap(Image.FromStream(stream));
				}
			}
			catch
			{
				return null;
			}
			finally
			{
				File.Delete(framePathName);
			}
		}

		private static string run(string program, string arguments)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo(program, arguments);
			startInfo.UseShellExecute = false;
			startInfo.CreateNoWindow = true;
			startInfo.RedirectStandardOutput = true;
			try
			{
				using (Process process = Process.Start(startInfo))
				{
					string output = process.StandardOutput.ReadToEnd();
					process.WaitForExit();
					return output;
				}
			}
			catch
			{
				return string.Empty;
			}
		}
		#endregion
	}
}
