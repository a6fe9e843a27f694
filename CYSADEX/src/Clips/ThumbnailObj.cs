/*
 * Supplies video thumbnails to subscribers of OnReceivedImageFromThumbGen, either from an on-disk
 * cache beside the video or by asking another process over a Win32 copy-data channel.
 * LoadCopyData_InterProcess must run first to attach the channel. RequestThumbnail then checks for
 * the video, its cached JPEG and the cache XML: when all three exist it answers at once through
 * getCacheImageInfo, and otherwise it sends a DataClass1 request. Replies arrive in
 * copyData_DataReceived, which turns them into FileInfo objects and raises the same event, so
 * callers handle cached and generated thumbnails alike. SaveThumbnailImageToCache writes the JPEG
 * side of the cache, and ClipsCheckImage turns received images, including 1x1 and 2x2 status
 * markers, into display bitmaps.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

using CYSADEX.Components.InterProcess.Win32;
using DataReceivedEventArgs = CYSADEX.Components.InterProcess.Win32.DataReceivedEventArgs;
using DataReceivedEventHandler = CYSADEX.Components.InterProcess.Win32.DataReceivedEventHandler;

namespace CYSADEX.Clips
{
    public class ThumbnailObj
    {
        // Class Constants
        public const string C_CACHE_FOLDER = "[~]";
        public enum ClipsSpecialFolder
        {
            Clips,
            SnapShots,
            Playlists
        }
        /// <summary>
        /// Outcome reported by ClipsCheckImage through its ref parameter; VideoFileNotFound
        /// corresponds to a 1x1 input image and ThumbGenFailed to a 2x2 one.
        /// </summary>
        public enum ClipsCheckImageType
        {
            ImageOK = 0,
            VideoFileNotFound = 1,
            ThumbGenFailed = 2,
        }
        /// <summary>
        /// Raised for thumbnails read from the cache, pushed in through NewThumbnailCreated, or
        /// received from the other process.
        /// </summary>
        public event OnReceivedImageFromThumbGenEvent OnReceivedImageFromThumbGen;
        private CopyData copyData = null;
        /// <summary>
        /// A fresh GUID per instance, stamped on each outgoing thumbnail request.
        /// </summary>
        private string SessionID = System.Guid.NewGuid().ToString();
        private ToolKit toolKit = new ToolKit();
        /// <summary>
        /// Single-entry cache of the last loaded cache XML; cacheXMLDocFilePathName holds its
        /// lowercased path, so consecutive lookups in one folder reuse the parsed document.
        /// </summary>
        private XmlDocument cacheXMLDoc = new XmlDocument();
        private string cacheXMLDocFilePathName = string.Empty;

        public ThumbnailObj()
        {
        }

        public void LoadCopyData_InterProcess(IntPtr handel)
        {
            // Must be called before any request: until copyData exists, sendDataGetSingleThumb
            // hits a null reference that its catch hides, so requests are silently dropped.
            copyData = new CopyData();
            copyData.AssignHandle(handel);
            // Only the DataClass1 channel is registered here, and its name must match the one used
            // by sendDataGetSingleThumb and by the CheckGUID reply, or the channel lookup yields
            // null and sending fails.
            copyData.Channels.Add("DataClass1");
            copyData.DataReceived += new DataReceivedEventHandler(copyData_DataReceived);
        }
        public void RequestThumbnail(string filePathName)
        {
            // Splits the full path with ToolKit helpers; the two-argument overload simply
            // concatenates the parts again, so the extracted path has to end with a separator.
            this.RequestThumbnail(toolKit.ExtractPathFromPathName(filePathName),
                                  toolKit.ExtractFileNameFromPath(filePathName));
        }
        public void RequestThumbnail(string filePath, string fileName)
        {
            // filePath must already end with a directory separator, because nothing is inserted
            // between the path and the name.
            string thePathFileToVideo = filePath + fileName;
            
            // constants
            string cacheFolder = string.Format(@"{0}{1}", filePath, C_CACHE_FOLDER);
            // The cached image is named after the full video file name plus .jpg, so C:\v\ and
            // a.avi give C:\v\[~]\a.avi.jpg.
            string thePathFileToImageCache = string.Format(@"{0}\{1}.jpg", cacheFolder, fileName);
            string cacheFilePath = string.Format(@"{0}{1}\[~].xml", filePath, C_CACHE_FOLDER);

            // All three files must exist to answer from the cache; a missing video, image or XML
            // falls back to asking the generator process.
            if ((File.Exists(thePathFileToVideo)) && (File.Exists(cacheFilePath)) &&
                (File.Exists(thePathFileToImageCache)))
            {
                /* Video file exists, cache file exists and image cache file exists */
                FileInfo fileInfoItem = getCacheImageInfo(thePathFileToImageCache, cacheFilePath, filePath, fileName);
                // getCacheImageInfo returns null when the JPEG cannot be decoded or the XML cannot
                // be read, so a corrupt cache entry triggers regeneration instead of an error.
                if (fileInfoItem == null)
                {
                    sendDataGetSingleThumb(DataClass1.ComLine_GenSingleImageRequest, fileName, filePath);
                }
                else
                {
                    // The event is raised synchronously on the caller's thread before
                    // RequestThumbnail returns.
                    OnReceivedImageFromThumbGen(fileInfoItem);
                }
            }
            else
            {
                sendDataGetSingleThumb(DataClass1.ComLine_GenSingleImageRequest, fileName, filePath);
            }
        }
        public Bitmap ClipsCheckImage(Image img, ref ClipsCheckImageType CCIT)
        {
            return this.ClipsCheckImage(img, 0, 0, ref CCIT);
        }
        /// <summary>
        /// A maxWidth or maxHeight of zero means there is no target size, so the marker canvas and
        /// the resize both use the image's own size. CCIT is reset to ImageOK first, so it changes
        /// only for marker images.
        /// </summary>
        public Bitmap ClipsCheckImage(Image img, int maxWidth, int maxHeight, ref ClipsCheckImageType CCIT)
        {
            Bitmap retBmp;
            string imageToolTip = string.Empty;
            CCIT = ClipsCheckImageType.ImageOK;

            // A 1x1 or 2x2 image is treated as a status marker rather than a picture and replaced
            // by an embedded bitmap on a black canvas.
            if (((img.Width == 2) && (img.Height == 2)) || ((img.Width == 1 && (img.Height == 1))))
            {
                // Assembly to embed resources.  Note the path as shown.
                retBmp = (maxWidth == 0 || maxHeight == 0) ? new Bitmap(img.Width, img.Height) : new Bitmap(maxWidth,maxHeight);

                Assembly _assembly = Assembly.GetExecutingAssembly();
                Stream imageStream = null;
                Bitmap imageContent = null;

                if ((img.Width == 1 && (img.Height == 1)))
                {
                    // Resource names are the namespace plus the file name; if a name does not
                    // match, the stream is null and the canvas stays undrawn, but CCIT is still
                    // set.
                    imageStream = _assembly.GetManifestResourceStream("CYSADEX.Clips.FileNotFound.bmp");
                    CCIT = ClipsCheckImageType.VideoFileNotFound;
                }else if ((img.Width == 2) && (img.Height == 2))
                {
                    imageStream = _assembly.GetManifestResourceStream("CYSADEX.Clips.CouldNotLoad.bmp");
                    CCIT = ClipsCheckImageType.ThumbGenFailed;
                }
                
                Graphics g = Graphics.FromImage(retBmp);
                Font f = new Font("Arial", 8.75f, FontStyle.Regular, GraphicsUnit.Point);


                // The canvas is filled black and the bitmap drawn only when the resource was
                // found; otherwise retBmp is returned exactly as it was created.
                if (imageStream != null)
                {

                    Rectangle rec = new Rectangle(0, 0, retBmp.Width, retBmp.Height);
                    g.FillRectangle(Brushes.Black, rec);

                    imageContent = new Bitmap(imageStream);

                    // Centres the bitmap: a 64x64 resource on a 192x108 canvas lands at (64, 22).
                    // Convert.ToInt32 rounds halves to even, so 64.5 becomes 64.
                    int x = System.Convert.ToInt32((retBmp.Width - imageContent.Width) / 2f);
                    int y = System.Convert.ToInt32((retBmp.Height - imageContent.Height) / 2f);

                    g.DrawImage(imageContent, x, y, imageContent.Width, imageContent.Height);

                    // The resource bitmap and stream are disposed as soon as they are drawn;
                    // retBmp itself passes to the caller.
                    imageContent.Dispose();
                    imageStream.Dispose();

                }

                g.Dispose();
                f.Dispose();

            }
            else
            {
                if (maxWidth == 0 || maxHeight == 0)
                {
                    // Non-marker images are resized by ToolKit to their own size or to the target
                    // size; img is passed by ref, so the caller's reference may be changed by that
                    // helper.
                    retBmp = toolKit.GetSizedImageWideThumb(ref img, img.Size);
                }
                else
                {
                    retBmp = toolKit.GetSizedImageWideThumb(ref img, new Size(maxWidth, maxHeight));
                }
                
            }

            return retBmp;

        }
        /// <summary>
        /// Lets code that produced a thumbnail itself deliver it to subscribers; the event is
        /// raised only when someone is subscribed.
        /// </summary>
        public void NewThumbnailCreated(FileInfo fileInfoItem)
        {
            if (OnReceivedImageFromThumbGen != null)
            {
                OnReceivedImageFromThumbGen(fileInfoItem);
            }
        }

        /// <summary>
        /// Builds a DataClass1 single-image request with this instance's SessionID, the file name
        /// and its directory, and sends it on the DataClass1 channel. Any exception, including a
        /// missing channel or an uninitialised copyData, is swallowed, and then no reply will
        /// arrive.
        /// </summary>
        private void sendDataGetSingleThumb(string commandLine, string fileName, string directoryLocation)
        {
            string windowChannelName = "DataClass1";
            try
            {
                DataClass1 dataToSend = new DataClass1(DataClass1.ComLine_GenSingleImageRequest);
                dataToSend.SessionID = SessionID;
                dataToSend.FileName = fileName;
                dataToSend.DirectoryLocation = directoryLocation;
                copyData.Channels[windowChannelName].Send(dataToSend);
            }
            catch
            { }
        }
        /// <summary>
        /// Writes a thumbnail into the video folder's cache as a hidden JPEG named after the file
        /// plus .jpg. The cache folder must already exist, since nothing here creates it, and any
        /// failure is ignored. The cache XML is not touched, so size, duration and dimensions come
        /// only from whatever entry that XML already holds.
        /// </summary>
        public void SaveThumbnailImageToCache(Image ThumbnaiImage, string filePath, string fileName)
        {
            try
            {
                // constants
                string cacheFolder = string.Format(@"{0}{1}", filePath, C_CACHE_FOLDER);
                string thePathFileToImageCache = string.Format(@"{0}\{1}.jpg", cacheFolder, fileName);

                Image imgThumb = toolKit.GetThumbSizedImage(ThumbnaiImage, 192);
                // Check if file already exists
                if (File.Exists(thePathFileToImageCache))
                {
                    File.Delete(thePathFileToImageCache);
                }
                // The path is built with backslashes, so they are mapped to the platform's
                // separator before saving.
                imgThumb.Save(thePathFileToImageCache.Replace('\\', Path.DirectorySeparatorChar), System.Drawing.Imaging.ImageFormat.Jpeg);
                if (File.Exists(thePathFileToImageCache))
                {
                    // The file is hidden only after a successful save, so the attribute lands on
                    // the new file.
                    File.SetAttributes(thePathFileToImageCache, FileAttributes.Hidden);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Reads the cached JPEG and, if present, the matching F entry of the cache XML into a
        /// FileInfo. Returns null when either the image or the XML cannot be loaded; a file with no
        /// matching entry still yields the image, with size, duration and dimensions left unset.
        /// </summary>
        public FileInfo getCacheImageInfo(string imgFilePathName, string xmlFilePathName, string filePath, string fileName)
        {
            FileInfo fileInfoItem = new FileInfo();

            fileInfoItem.FilePath = filePath;
            fileInfoItem.FileName = fileName;
            try
            {
                // The bitmap is copied out of the stream-backed image because an Image built with
                // FromStream needs its stream kept open; the copy lets both the stream and the
                // file be released.
                using (FileStream fileStream = new FileStream(imgFilePathName, FileMode.Open))
                using (Image streamImage = Image.FromStream(fileStream))
                {
                    fileInfoItem.ThumbImage = new Bitmap(streamImage);
                }
            }
            catch
            {
                return null;
            }
            try
            {
                // Paths are compared in lowercase, so the same XML under different letter case is
                // not reloaded. The stored name is updated only after Load succeeds, so a failed
                // load is retried on the next call.
                if (cacheXMLDocFilePathName != xmlFilePathName.ToLower())
                {
                    // Load XML file if not already loaded
                    cacheXMLDoc.Load(xmlFilePathName);
                    cacheXMLDocFilePathName = xmlFilePathName.ToLower();
                }
                // The expected layout is an FS root with F children holding FN, SN, DU and DI; a
                // missing root throws inside the try and makes the method return null.
                XmlNode rootNode = cacheXMLDoc.SelectSingleNode("FS");
                XmlNodeList nodeListFile = rootNode.SelectNodes("F");
                for (int i = 0; i <= nodeListFile.Count - 1; i++)
                {
                    // File names match without regard to case and the first match wins; an F entry
                    // without FN throws and aborts the whole lookup with null.
                    if (nodeListFile[i].SelectSingleNode("FN").InnerText.ToLower() == fileInfoItem.FileName.ToLower())
                    {
                        try
                        {
                            // Each value is parsed on its own, so one missing or malformed field
                            // falls back without losing the others: SN falls back to 0, and DU,
                            // parsed with the current culture's number format, also to 0.
                            fileInfoItem.FileSize = System.Convert.ToInt64(nodeListFile[i].SelectSingleNode("SN").InnerText.ToLower());
                        }
                        catch
                        {
                            fileInfoItem.FileSize = 0;
                        }
                        try
                        {
                            fileInfoItem.Duration = System.Convert.ToDouble(nodeListFile[i].SelectSingleNode("DU").InnerText.ToLower());
                        }
                        catch
                        {
                            fileInfoItem.Duration = 0;
                        }
                        try
                        {
                            fileInfoItem.Dimensions = nodeListFile[i].SelectSingleNode("DI").InnerText;
                        }
                        catch
                        {
                            // A missing DI element gives a null node whose InnerText throws, and
                            // that selects this fixed default string.
                            fileInfoItem.Dimensions = "211|311";
                        }
                        break;
                    }
                }
            }
            catch
            {
                // could not load cache xml file
                return null;
            }
            return fileInfoItem;
        }

        /// <summary>
        /// Handles DataClassVP NewThumbnail messages by showing a message box and then raising the
        /// thumbnail event with the received image, duration, path and name.
        /// </summary>
        private void copyDataVP_DataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.ChannelName.Equals("DataClassVP"))
            {
                MessageBox.Show("MessageReceived");
                DataClassVP dataReceived = (DataClassVP)e.Data;
                FileInfo fileInfoItem = new FileInfo();
                if (dataReceived.CommandLine == DataClassVP.ComLine_NewThumbnail)
                {
                    fileInfoItem.ThumbImage = dataReceived.ImageToTransmit;
                    fileInfoItem.Duration = dataReceived.Duration;
                    fileInfoItem.FilePath = dataReceived.FilePath;
                    fileInfoItem.FileName = dataReceived.FileName;
                    OnReceivedImageFromThumbGen(fileInfoItem);
                }
            }
        }
        /// <summary>
        /// Dispatches by channel name. DataClassVP messages carry FilePath and FileName, while
        /// DataClass1 messages carry the folder in DirectoryLocation; both become a FileInfo with
        /// image and duration before the event is raised. e.Data is cast directly, so a payload of
        /// the wrong type throws out of this handler.
        /// </summary>
        private void copyData_DataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.ChannelName.Equals("DataClassVP"))
            {
                DataClassVP dataReceived = (DataClassVP)e.Data;
                FileInfo fileInfoItem = new FileInfo();
                if (dataReceived.CommandLine == DataClassVP.ComLine_NewThumbnail)
                {
                    fileInfoItem.ThumbImage = dataReceived.ImageToTransmit;
                    fileInfoItem.Duration = dataReceived.Duration;
                    fileInfoItem.FilePath = dataReceived.FilePath;
                    fileInfoItem.FileName = dataReceived.FileName;
                    OnReceivedImageFromThumbGen(fileInfoItem);
                }
            }
            if (e.ChannelName.Equals("DataClass1"))
            {
                DataClass1 dataReceived = (DataClass1)e.Data;
                FileInfo fileInfoItem = new FileInfo();

                if (dataReceived.CommandLine == DataClass1.ComLine_ReturnSingleImageRequest)
                {
                    // Any exception from filling the FileInfo or from subscribers is swallowed, so
                    // a missing subscriber or a failing handler never reaches the copy-data layer.
                    try
                    {
                        fileInfoItem.ThumbImage = dataReceived.ImageToTransmit;
                        fileInfoItem.Duration = dataReceived.Duration;
                        fileInfoItem.FilePath = dataReceived.DirectoryLocation;
                        fileInfoItem.FileName = dataReceived.FileName;
                        OnReceivedImageFromThumbGen(fileInfoItem);
                    }
                    catch
                    { }
                }else if (dataReceived.CommandLine=="CheckGUID") {
                    try
                    {
                        // The literal CheckGUID has no brackets, unlike the class constants, so a
                        // sender must use exactly this string; the reply carries only CommandLine
                        // CheckGUIDResponse, with an empty SessionID.
                        string windowChannelName = "DataClass1";
                        DataClass1 dataToSend = new DataClass1("CheckGUIDResponse");
                        copyData.Channels[windowChannelName].Send(dataToSend);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
