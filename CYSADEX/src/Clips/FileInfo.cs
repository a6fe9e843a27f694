/*
 * Holds the details of one clip file as public fields that callers fill in directly. Strings
 * default to empty and numbers to zero, so unset fields read predictably. Inside this namespace,
 * the name FileInfo binds to this class ahead of System.IO.FileInfo, even though System.IO is
 * imported.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CYSADEX.Clips
{
    public class FileInfo
    {
        public FileInfo()
        {
        }

        public string FileType = string.Empty;
        public string FileName = string.Empty;
        public string FilePath = string.Empty;
        public DateTime CreationTime;
        public DateTime LastModified;
        public string LastAccessTime = string.Empty;
        public string LastWriteTime = string.Empty;
        public long FileSize = 0;
        public FileAttributes FileAttributes;
        public System.Drawing.Image ThumbImage = null;
        public bool IsVideoFile = false;
        public double Duration = 0;
        public string Dimensions = string.Empty;
    }
}
