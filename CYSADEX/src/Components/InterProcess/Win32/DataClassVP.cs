/*
 * Serializable message for the DataClassVP channel, with bracketed command constants and public
 * fields for popups, playlists, thumbnails and playback state. Each constructor sets CommandLine
 * and, except the last, the session and popup GUIDs plus one payload; every other field keeps its
 * default. ThumbnailObj acts only on NewThumbnail, reading ImageToTransmit, Duration, FilePath and
 * FileName.
 */
using System;
using System.Drawing;

namespace CYSADEX.Components.InterProcess.Win32
{
    /// <summary>
    /// Must stay serializable, together with every field type, because the copy-data layer rejects
    /// payloads whose type is not.
    /// </summary>
    [Serializable]
    public class DataClassVP
    {

        /// <summary>
        /// Commands are compared with CommandLine by exact equality, brackets included.
        /// </summary>
        public const string ComLine_SavePlayListXML = "[SavePL_XML]"; // Save PlayList XML file
        public const string ComLine_LoadVideo = "[LoadVideo]";
        public const string ComLine_ClosePopup = "[ClosePopup]";
        /// <summary>
        /// Handled by ThumbnailObj, which turns the image, duration, path and name into a thumbnail
        /// event.
        /// </summary>
        public const string ComLine_NewThumbnail = "[NewThumbnail]";
        public const string ComLine_OpenPlayListFile = "[OpenPlayListFile]";
        public const string ComLine_OpenPlayListFromXML = "[OpenPlayListFromXML]";
        public const string ComLine_OpenPopupOnly = "[OpenPopupOnly]";
        public const string ComLine_CallBackForPlayListXML = "[CallBackForPlayListXML]";
        public const string ComLine_SavePopupInfo = "[SavePopupInfo]";
        public const string ComLine_MoveAttachedPopup = "[MoveAttachedPopup]";
        public const string ComLine_HasFocus = "[HasFocus]";
        public const string ComLine_FlyoutVisible = "[FlyoutVisible]";
        public const string ComLine_FlyoutNotVisible = "[FlyoutNotVisible]";
        public const string ComLine_AttachedPopupVideoFilesOpen = "[AttachedPopupVideoFilesOpen]";
        public const string ComLine_AttachedPopupPlaylistOpen = "[AttachedPopupPlaylistOpen]";
        public const string ComLine_AttachedPopupResized = "[AttachedPopupResized]";
        public const string ComLine_AttachedPopupGetReceiveXY = "[AttachedPopupGetReceiveXY]";
        public const string ComLine_RoamingRemoveGUIDPopupID = "[RoamingRemoveGUIDPopupID]";
        public const string ComLine_RoamingGetLocationInfoPopup = "[RoamingGetLocationInfoPopup]";
        public const string ComLine_PlayListNewCreated = "[PlayListNewCreated]";
        public const string ComLine_PlayListModified = "[PlayListModified]";
        public const string ComLine_CheckWithMother = "[CheckWithMother]";
        public const string ComLine_AttachedPopupChangeMode = "[ChangeMode]";

        /// <summary>
        /// No constructor sets Cycle, so it defaults to none, the first member.
        /// </summary>
        public enum CycleType
        { 
            none,
            CycleLoaded,
            CyclePlayList
        }

        /// <summary>
        /// Size fields stay 0x0 unless assigned.
        /// </summary>
        public System.Drawing.Size PopupSize;
        public System.Drawing.Size AttachedPopupSize;
        public CycleType Cycle;
        public string CommandLine = string.Empty; // Command to run
        public DateTime TimeStamp = DateTime.Now; // TimeStamp
        public string GUID_Session = string.Empty;
        public string GUID_PopupID = string.Empty;
        public string FileName = string.Empty; // Just the name and extention of the file
        public string FilePath = string.Empty; // Just the path of the video file
        public double Duration = 0;
        public string XML = string.Empty;
        public string FilePathNamePlayList = string.Empty;
        public Image ImageToTransmit = null;
        public int PopupWidth = 0;
        public int PopupHeight = 0;
        public int AttachedPopupX = 0; //mousex and y coordinates for attached popup
        public int AttachedPopupY = 0;
        public bool AttachedPopupVisible = true; //if the flyout is currently visible
        public string AttachedPopupVideoFilesOpen = string.Empty;
        public string AttachedPopupPlaylistOpen = string.Empty;
        public int PopupTop = 0;
        public int PopupLeft = 0;
        public int Volume = 0;
        public bool Mute = false;
        public string PlayListInfo = string.Empty;

        /// <summary>
        /// Image payload: sets ImageToTransmit but not FilePath or FileName, so a NewThumbnail
        /// built this way reaches ThumbnailObj with an empty path and name.
        /// </summary>
        public DataClassVP(string commandLine,
                                string GUIDSession,
                                string GUIDPopupID,
                                Image imageToTransmit)
        {
            CommandLine = commandLine;
            GUID_Session = GUIDSession;
            GUID_PopupID = GUIDPopupID;
            ImageToTransmit = imageToTransmit;
        }
        /// <summary>
        /// Location payload: path and name are kept in separate fields, matching how ThumbnailObj
        /// reads them.
        /// </summary>
        public DataClassVP(string commandLine, 
                                string GUIDSession, 
                                string GUIDPopupID,
                                string filePath,
                                string fileName)
        {
            CommandLine = commandLine;
            GUID_Session = GUIDSession;
            GUID_PopupID = GUIDPopupID;
            FilePath = filePath;
            FileName = fileName;
        }
        /// <summary>
        /// Playlist payload: the fourth string goes to FilePathNamePlayList, not FilePath, so this
        /// form differs from the five-argument one by more than the missing name.
        /// </summary>
        public DataClassVP(string commandLine, 
                                string GUIDSession, 
                                string GUIDPopupID, 
                                string pathFilePlayList)
        {
            CommandLine = commandLine;
            GUID_Session = GUIDSession;
            GUID_PopupID = GUIDPopupID;
            FilePathNamePlayList = pathFilePlayList;
        }
        public DataClassVP(string commandLine, string GUIDSession, string GUIDPopupID)
        {
            CommandLine = commandLine;
            GUID_Session = GUIDSession;
            GUID_PopupID = GUIDPopupID;
        }
        /// <summary>
        /// Sets only CommandLine; GUID_Session and GUID_PopupID stay empty strings.
        /// </summary>
        public DataClassVP(string commandLine)
        {
            CommandLine = commandLine;
        }
    }
}
