/*
 * Serializable message for the DataClass1 channel: CommandLine holds one of the bracketed command
 * strings, and the other public fields carry the request or reply payload. Each constructor sets
 * CommandLine plus a subset of fields and leaves the rest at their defaults.
 */
using System;
using System.Drawing;

namespace CYSADEX.Components.InterProcess.Win32
{
    /// <summary>
    /// Marked serializable because CopyDataObjectData rejects payload types that are not.
    /// </summary>
    [Serializable]
    public class DataClass1
    {
        /// <summary>
        /// Commands are matched by exact string equality, brackets included; ThumbnailObj sends
        /// GenSingleImageRequest and handles ReturnSingleRequestImage replies.
        /// </summary>
        public const string ComLine_GenSingleImageRequest = "[SingleImageRequest]";
        public const string ComLine_GenMultipleImageRequest = "[MultipleImageRequest]";
        public const string ComLine_ReturnSingleImageRequest = "[ReturnSingleRequestImage]";
        public const string ComLine_ReturnImageMultipleRequest = "[ReturnImageMultipleRequest]";
        
        public const string C_ThumbGenFailed = "[ThumbGenFailed]";
        public const string C_ThumbGenSucceeded = "[ThumbGenSucceeded]";
        public const string C_CacheClean = "[CacheClean]";

        public enum CommandLineOptions
        {
            LoadThumbs = 0,
            ReturnThumb = 1,
            CloseWindow = 2
        }

        /// <summary>
        /// Filled in by the sender from its per-instance GUID; the single-argument constructor
        /// leaves it empty.
        /// </summary>
        public string SessionID = string.Empty; // GUID
        public string CommandLine = string.Empty; // Command to run
        /// <summary>
        /// Set when the object is created, and replaced by the constructors that take a timestamp.
        /// </summary>
        public DateTime TimeStamp = DateTime.Now; // TimeStamp
        public string ListFileNames = string.Empty;
        public string FileName = string.Empty;
        public string DirectoryLocation = string.Empty;
        public string Dimensions = string.Empty;

        public double Duration = 0;
        public Image ImageToTransmit = null;
        /// <summary>
        /// Stays -1 unless a constructor taking an index sets it.
        /// </summary>
        public int IndexSource = -1;
        public string PlaylistID = string.Empty;
        public string PlaylistIndex = string.Empty;

        public DataClass1(string commandLine)
        {
            CommandLine = commandLine;
        }
        public DataClass1(string commandLine, 
            DateTime timeStamp, 
            string fileName, 
            int index, 
            Image imageToTransmit)
        {
            CommandLine = commandLine;
            TimeStamp = timeStamp;
            FileName = fileName;
            IndexSource = index;
            ImageToTransmit = imageToTransmit;
        }
        public DataClass1(string commandLine, 
            DateTime timeStamp, 
            string fileName, 
            int index, 
            Image imageToTransmit,
            string theDirectoryLocation)
        {
            CommandLine = commandLine;
            TimeStamp = timeStamp;
            FileName = fileName;
            IndexSource = index;
            ImageToTransmit = imageToTransmit;
            DirectoryLocation = theDirectoryLocation;
        }
        /// <summary>
        /// List form of a request: the file names travel as one string in ListFileNames, with a
        /// shared DirectoryLocation.
        /// </summary>
        public DataClass1(string commandLine, 
             string listOfFileNames, string directoryLocation)
        {
            CommandLine = commandLine;
            ListFileNames = listOfFileNames;
            DirectoryLocation = directoryLocation;
        }
    }
}
