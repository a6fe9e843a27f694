/*
 * Stateless helpers for the clip views. They fit an image into a square or rectangular box and
 * scale it to a thumbnail, format a count of seconds as a clock time, wrap text in an XML element,
 * and split a backslash-separated path. The sizing methods all branch on width over height: above
 * 1 is wide, below 1 is tall, and exactly 1 is square.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
namespace CYSADEX {
    public class ToolKit {
        public ToolKit() {
        }
        #region Image
        public float GetImageAspectRatio(ref Image img) {
            return (float)img.Width / (float)img.Height;
        }
        /// <summary>
        /// Gives you the proper resized image size for a box size to fit
        /// </summary>
        public System.Drawing.Size GetProperImageSize(System.Drawing.Image img, int boxSize) {
            int Width = 0, Height = 0;
            // A null image gives 0 by 0 instead of an exception.
            if (img == null) { return new Size(Width, Height); }
            float aspectRatio = (float)img.Width / (float)img.Height;
            // The longer side takes boxSize, and the other side is scaled and truncated. In a 128
            // box, 200 by 100 gives 128 by 64 and 100 by 200 gives 64 by 128.
            if (aspectRatio > 1.0f) {
                Width = boxSize;
                Height = (int)(boxSize / aspectRatio);
            } else if (aspectRatio < 1.0f) {
                Width = (int)(boxSize * aspectRatio);
                Height = boxSize;
            } else {
                Width = boxSize;
                Height = boxSize;
            }
            return new Size(Width, Height);
        }
        /// <summary>
        /// Resizes an image to a proper thumb size image
        /// </summary>
        /// <param name="oImageToThumbSize">The image you wish to resize</param>
        /// <param name="thumbMaxSize">The maximum size allowabled before aspect correction has to be applied</param>
        /// <returns>The new resized image</returns>
        public System.Drawing.Image GetThumbSizedImage(Image oImageToThumbSize, int thumbMaxSize) {
            System.Drawing.Size correctImagesize;
            float rat = (float)oImageToThumbSize.Width / (float)oImageToThumbSize.Height;
            // A 2 by 2 image is handed back unscaled. So is any input whose computed size comes
            // out as 2 by 2.
            if (oImageToThumbSize.Width == 2 && oImageToThumbSize.Height == 2) {
                correctImagesize = new System.Drawing.Size(2, 2);
            } else if (rat < 1f) {
                correctImagesize = new Size(Convert.ToInt32(rat * thumbMaxSize),
                    thumbMaxSize);
            } else if (rat > 1f) {
                // Convert.ToInt32 rounds to the nearest whole number, so 300 by 200 with a limit
                // of 100 gives 100 by 67, not 66.
                correctImagesize = new Size(thumbMaxSize,
                    Convert.ToInt32(thumbMaxSize / rat));
            } else {
                correctImagesize = new Size(thumbMaxSize, thumbMaxSize);
            }
            System.Drawing.Image thumbnail = null;
            try {
                if (correctImagesize != new Size(2, 2)) {
                    // Keeps the source pixel format. Graphics.FromImage throws for indexed
                    // formats, and the catch then returns the original image instead of a
                    // thumbnail.
                    thumbnail = new Bitmap(correctImagesize.Width,
                        correctImagesize.Height, oImageToThumbSize.PixelFormat);
                    using (Graphics theGraphics = Graphics.FromImage(thumbnail)) {
                        theGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        theGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        theGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        Rectangle DrawImageRect = new Rectangle(0, 0,
                            correctImagesize.Width, correctImagesize.Height);
                        theGraphics.DrawImage(oImageToThumbSize, DrawImageRect);
                    }
                    return thumbnail;
                } else {
                    return oImageToThumbSize;
                }
            } catch {
                if (thumbnail != null) { thumbnail.Dispose(); }
                return oImageToThumbSize;
            }
        }
        public Bitmap GetSizedImageWideThumb(ref Image img, Size boxSize) {
            try {
                float aspectRatio = (float)img.Width / (float)img.Height;
                int Width = 0, Height = 0;
                // A wide image first fits the box height and, if that overflows the width, fits
                // the width instead. For a 160 by 90 box and a 400 by 100 image, height 90 gives
                // width 360, which is too wide, so the result is width 160 and height 40.
                if (aspectRatio > 1.0f) {
                    Height = boxSize.Height;
                    float ratio = ((float)boxSize.Height / (float)img.Height);
                    Width = Convert.ToInt32(img.Width * ratio);
                    if (Width > boxSize.Width) {
                        Width = boxSize.Width;
                        ratio = ((float)boxSize.Width / (float)img.Width);
                        Height = Convert.ToInt32(img.Height * ratio);
                    }
                } else if (aspectRatio < 1.0f) {
                    // Tall and square images take their size from the box height only, and the box
                    // width is not checked.
                    Width = (int)(boxSize.Height * aspectRatio);
                    Height = boxSize.Height;
                } else {
                    Width = boxSize.Height;
                    Height = boxSize.Height;
                }
                // Any failure, such as a zero-sized result, returns null.
                return new Bitmap(img, new Size(Width, Height));
            } catch { return null; }
        }
        #endregion
        #region Time
        /// <summary>
        /// Gives you the hours, minuets and seconds in easy format, can be 00:00 or 00:00:00 if hours are 0
        /// </summary>
        public string HourMinuteSecond(int totalSeconds) {
            int iRemainderSeconds;
            // Whole hours come first, then minutes and seconds from the remainder, each padded to
            // two digits. 3725 gives 1:02:05 and 125 gives 02:05, and hours are not padded and are
            // left out when zero.
            int hrs = totalSeconds / 3600;
            iRemainderSeconds = totalSeconds % 3600;
            int mins = iRemainderSeconds / 60;
            string strMins = mins.ToString();
            if (strMins.Length == 1) {
                strMins = "0" + strMins;
            }
            int secs;
            secs = iRemainderSeconds % 60;
            string strSecs = secs.ToString();
            if (strSecs.Length == 1) {
                strSecs = "0" + strSecs;
            }
            if (hrs != 0) {
                return hrs.ToString() + ":" + strMins + ":" + strSecs;
            } else { return strMins + ":" + strSecs; }
        }
        #endregion
        #region XML
        /// <summary>
        /// Creates a XML node file from data, only supply the data and node name!
        /// </summary>
        public string CreateNodeXML(string NodeName, string NodeData) {
            // The data goes inside CDATA, so characters such as & and < need no escaping:
            // ("Title", "A&B") gives <Title><![CDATA[A&B]]></Title>. The node name is inserted
            // unchanged.
            return "<" + NodeName + "><![CDATA[" + NodeData.Replace("]]>", "]]]]><![CDATA[>") + "]]></" + NodeName + ">";
        }
        #endregion
        #region File manipulation
        /// <summary>
        /// Gets file size in Kilobytes assuming 1 KB = 1000 bytes
        /// </summary>
        public string FileSizeEasyRead(Int64 fileSize) {
            // Integer division truncates, so 1999 bytes gives 1 KB and 999 gives 0 KB.
            long kiloBytes = fileSize / 1000;
            return kiloBytes.ToString() + " KB";
        }
        /// <summary>
        /// Extracts file name without path from path file name
        /// </summary>
        public string ExtractFileNameFromPath(string pathFile) {
            int i;
            string a = string.Empty;
            if (pathFile.Length > 0) {
                // LastIndexOf gives -1 when there is no backslash, so the whole string comes back.
                // A path ending in a backslash fails this test and gives empty. C:\clips\a.avi
                // gives a.avi.
                if (pathFile.LastIndexOf(@"\") < (pathFile.Length - 1)) {
                    i = pathFile.LastIndexOf(@"\");
                    return pathFile.Substring(i + 1, pathFile.Length - i - 1);
                }
            } else { a = string.Empty; }
            return a;
        }
        /// <summary>
        /// Extracts the path from a path file name
        /// </summary>
        public string ExtractPathFromPathName(string pathFile) {
            int i;
            string a = string.Empty;
            if (pathFile.Length > 0) {
                // The result keeps the trailing backslash, so C:\clips\a.avi gives C:\clips\. With
                // no backslash the result is empty, as Substring(0, 0).
                if (pathFile.LastIndexOf(@"\") < (pathFile.Length - 1)) {
                    i = pathFile.LastIndexOf(@"\");
                    a = pathFile.Substring(0, i + 1);
                }
            } else { a = string.Empty; }
            return a;
        }
        /// <summary>
        /// Extracts the file path and file name from a file string that includes path. strPath will be string.empty if something failed
        /// </summary>
        public void ExtractPathName(string pathFile, ref string Path, ref string Name) {
            // Both outputs are cleared first, so an empty path or one ending in a backslash leaves
            // both empty. Otherwise the split follows the same rules as the two methods above.
            Path = string.Empty; Name = string.Empty;
            if (pathFile.Length > 0) {
                if (pathFile.LastIndexOf(@"\") < (pathFile.Length - 1)) {
                    int i = pathFile.LastIndexOf(@"\");
                    Name = pathFile.Substring(i + 1, pathFile.Length - i - 1);
                    Path = pathFile.Substring(0, i + 1);
                }
            }
        }
        #endregion
    }
}
