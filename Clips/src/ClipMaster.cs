/*
 * Lays out viewer panels, keeps the hidden Config.xml in sync, and builds sort orders for the
 * video files. ReturnPosition and ReturnSize turn a layout entry's row and column place and span
 * into pixel geometry by summing RowGrid and ColGrid. Initialize must run after MainForm is
 * assigned: it loads or recreates the config, reads the video extension list, measures the window
 * border, then builds display-mode data and settings. CreateSortFilter stores a pipe-delimited
 * list of video-file positions in SortFilter, and GetActiveSortFilter splits the list for the
 * current SortOrder back into strings.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using CYSADEX;

namespace Clip
{
    public partial class ClipMaster
    {
        private ClipMaster.MainFormViewType mainFormView = ClipMaster.MainFormViewType.Standard;
        private CYSADEX.ToolKit toolKit = new CYSADEX.ToolKit();
        private bool reloadedOnce = false;        

        /// <summary>
        /// The sizes and deltas below are set or read by Initialize and the layout code, so they
        /// hold only after Initialize has run.
        /// </summary>
        public Point LocationClipMain;
        public Size SizeMainForm_Standard;
        public Size SizeMainForm_Auto;
        public Size SizePopup_Auto;
        /// <summary>
        /// Set by CalculateFormDeltas to the outer size minus the client size, which is the space
        /// taken by the border and title bar.
        /// </summary>
        public int MainFormHeightDelta;
        public int MainFormWidthDelta;
        /// <summary>
        /// Pixel height of each grid row and width of each grid column; ReturnPosition and
        /// ReturnSize sum runs of these, so every Row/ColPlace plus span in the layout must stay
        /// within the array lengths.
        /// </summary>
        public int[] RowGrid;
        public int[] ColGrid;
        public MainForm MainForm;
        private bool devMode = false;
        public string VersionClips = "ver. 1.3";
        /// <summary>
        /// Extensions separated by pipes, with a pipe at each end, so every entry is wrapped in
        /// pipes like the default set in Initialize.
        /// </summary>
        public string VideoFileTypes;
        public ClipMaster.PopupAutoType PopupAutoMode = ClipMaster.PopupAutoType.ThreeColumn;
        public ClipMaster.SortOrderType SortOrder = ClipMaster.SortOrderType.Default;
        public ClipMaster.SortViewType SortView = ClipMaster.SortViewType.VideoThumbs;
        public ClipMaster.SortFilesToDisplayType SortFilesToDisplay = ClipMaster.SortFilesToDisplayType.Video;
        /// <summary>
        /// One pipe-delimited pointer list per slot, indexed by the integer value of SortOrderType,
        /// so a Name sort (value 1) is stored at index 1.
        /// </summary>
        public string[] SortFilter = new string[] { "", "", "", "", "" };
        public int FormEdge_Thickness = 0;
        public int FormEdge_Popup_Thickness = 0;        
        public Clip.Components.PopupController PopUpControl = new Clip.Components.PopupController();
        public Clip.Components.GlobalValues GlobalValues = new Clip.Components.GlobalValues();
        public ClipMaster.PopUpPlacementType PopUpPlacement = ClipMaster.PopUpPlacementType.LastPopupLocation;
        public PopupVideoRef PopupVideo;
        /// <summary>
        /// A new GUID string is made for each ClipMaster instance.
        /// </summary>
        public String GUID_Session = System.Guid.NewGuid().ToString();        

        public ClipMaster()
        {            
            PopupVideo = new PopupVideoRef();
            // Gives the popup controller a back-reference to this controller.
            PopUpControl.ClipMaster = this; 
        }

        /// <summary>
        /// Returns a path that starts with a separator (the platform's, so that the started program
        /// finds its own folder under Mono) and is meant to be appended to a folder;
        /// devMode adds a subfolder named after the program.
        /// </summary>
        public string PathClipsPopup
        {
            get
            {
                string toReturn;
                if (devMode) { toReturn = @"\ClipsPopup\ClipsPopup.exe"; }
                else { toReturn = System.IO.Path.DirectorySeparatorChar + "ClipsPopup.exe"; }
                return toReturn;
            }
        }

        public string PathClipsStartup
        {
            get 
            {
                string toReturn;
                if (devMode) { toReturn = @"\ClipsStartup\ClipsStartup.exe"; }
                else { toReturn = System.IO.Path.DirectorySeparatorChar + "ClipsStartup.exe"; }
                return toReturn;
            }
        }

        public string PathClipsThumbGen
        {
            get
            {
                string toReturn;
                if (devMode) { toReturn = @"\ClipsThumbGen\ThumbGenerator.exe"; }
                else { toReturn = System.IO.Path.DirectorySeparatorChar + "ThumbGenerator.exe"; }
                return toReturn;
            }
        }

        public ClipMaster.MainFormViewType MainFormView
        {
            get { return this.mainFormView; }
            set { this.mainFormView = value; }
        }

        /// <summary>
        /// Sums the widths of all columns left of ColPlace and the heights of all rows above
        /// RowPlace, then adds the edge thickness; with ColGrid {200,300,400}, ColPlace 2 and
        /// thickness 4, X is 200+300+4 = 504.
        /// </summary>
        public Point ReturnPosition(int ViewPropertyPointer)
        {
            int BuildCount;
            int ReturnX = 0;
            int ReturnY = 0;

            ViewerProperty[] viewerPropertyArray = this.GlobalValues.DisplayModeDefined.ViewerPropertyList;
            ViewerProperty viewerProperty = viewerPropertyArray[ViewPropertyPointer];            

            for (BuildCount = 0; BuildCount < viewerProperty.ColPlace; ++BuildCount)
            {
                ReturnX += ColGrid[BuildCount];
            }
            for (BuildCount = 0; BuildCount < viewerProperty.RowPlace; ++BuildCount)
            {
                ReturnY += RowGrid[BuildCount];
            }
            ReturnX += FormEdge_Thickness;
            ReturnY += FormEdge_Thickness;            
            return new Point(ReturnX, ReturnY);
        }

        /// <summary>
        /// Sums the columns from ColPlace across ColSpan and the rows across RowSpan, then
        /// subtracts the control bar size times its multiplier; with ColGrid {200,300,400},
        /// ColPlace 1, ColSpan 2, VCBWidth 20 and VerticalControlBar 1, the width is 300+400-20 =
        /// 680.
        /// </summary>
        public Size ReturnSize(int ViewPropertyPointer, int VerticalControlBar, int HorizontalControlBar, int VCBWidth, int HCBHeight)
        {
            int BuildCount;
            int ReturnWidth = 0;
            int ReturnHeight = 0;

            ViewerProperty[] viewerPropertyList = this.GlobalValues.DisplayModeDefined.ViewerPropertyList;
            ViewerProperty viewerProperty = viewerPropertyList[ViewPropertyPointer];

            for (BuildCount = viewerProperty.ColPlace;
                BuildCount <= (viewerProperty.ColPlace + viewerProperty.ColSpan - 1);              
                ++BuildCount)
            {
                ReturnWidth += ColGrid[BuildCount];
            }
            for (BuildCount = viewerProperty.RowPlace;
                BuildCount <= (viewerProperty.RowPlace + viewerProperty.RowSpan - 1);
                ++BuildCount)
            {
                ReturnHeight += RowGrid[BuildCount];
            }                      
            ReturnWidth = ReturnWidth - (VCBWidth * VerticalControlBar);
            ReturnHeight = ReturnHeight - (HCBHeight * HorizontalControlBar);
            Size toReturn = new Size(ReturnWidth, ReturnHeight);
            return toReturn;
        }

        /// <summary>
        /// MainForm must be set first, because CalculateFormDeltas reads its sizes.
        /// </summary>
        public void Initialize()
        {
            // The config document has to be loaded or filled with defaults before any node is read
            // from it.
            LoadConfigXMLInfo();
            try
            {
                XmlNode node = this.GlobalValues.ConfigXMLDoc.SelectSingleNode("/Clip/VideoFileTypes");
                VideoFileTypes = node.InnerText;
            }
            catch
            {
                // Used when the node is absent, since a null node makes InnerText throw into this
                // catch.
                VideoFileTypes = "|mpg|mpeg|avi|asf|mpa|wmv|mpe|m1v|ifo|vob|";
            }
            CalculateFormDeltas();
            this.GlobalValues.CreateDisplayModeData();
            LoadMainFormSettings();
            this.GlobalValues.ClipMaster = this;
        }

        /// <summary>
        /// Any failure, including a missing Clips folder, is swallowed, so the caller gets no sign
        /// that the save failed.
        /// </summary>
        public void SaveConfigXMLFile()
        {
            try
            {
                string filePath = (Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\Clips\\Config.xml");
                // The old file is deleted first because it was given the Hidden attribute, and on
                // Windows overwriting a hidden file by creating it again fails with access denied.
                if (System.IO.File.Exists(filePath)) { System.IO.File.Delete(filePath); }
                this.GlobalValues.ConfigXMLDoc.Save(filePath);
                System.IO.File.SetAttributes(filePath, System.IO.FileAttributes.Hidden);
            }
            catch (Exception)
            {
            }
        }

        public void ClipMainNewSize(Size NewSize)
        {            
        }

        public void ClearAllSortFilters()
        {
            // Empties every slot so each sort order must be rebuilt by CreateSortFilter before
            // use.
            for(int i = 0; i <= SortFilter.Length - 1; ++i)
            {
                SortFilter[i] = "";
            }
        }

        /// <summary>
        /// Sets the requested order and then rebuilds its pointer list.
        /// </summary>
        public void CreateSortFilter(ClipMaster.SortOrderType NewSortOrder)
        {
            this.SortOrder = NewSortOrder;
            CreateSortFilter();
        }        

        /// <summary>
        /// Counts the video files first so the key arrays can be sized exactly; pointers are
        /// positions among video files only, not indices into ListFileItem.
        /// </summary>
        public void CreateSortFilter()
        {
            Clip.Components.FileInfo file = new Clip.Components.FileInfo();
            StringBuilder Result = new StringBuilder();
            int FileCount = 0;
            int LoopCounter = 0;

            for (LoopCounter = 0; LoopCounter <= GlobalValues.ListFileItem.Count - 1; ++LoopCounter)
            {
                file = (Clip.Components.FileInfo)GlobalValues.ListFileItem[LoopCounter];
                if (file.IsVideoFile == true) { FileCount++; }
            }

            // With no video files the method returns before Default is swapped for Name, leaving
            // SortOrder and all filters unchanged.
            if (FileCount == 0) { return; }            
            string[] FileToSortName = new string[FileCount];
            long[] FileToSortFileSize = new long[FileCount];
            int[] FileSortArrayPointer = new int[FileCount];
            string[] FileToSortType = new string[FileCount];
            DateTime[] FileToSortLastModified = new DateTime[FileCount];
            int SortArrayCount = 0;                   
            
            // Default has no key array of its own, so it is turned into Name and the result is
            // stored in the Name slot.
            if (this.SortOrder == ClipMaster.SortOrderType.Default)
            {
                this.SortOrder = ClipMaster.SortOrderType.Name;
            }
            for (LoopCounter = 0; LoopCounter <= GlobalValues.ListFileItem.Count - 1; ++LoopCounter)
            {
                file = (Clip.Components.FileInfo)GlobalValues.ListFileItem[LoopCounter];
                if (file.IsVideoFile == true)
                {
                    switch (this.SortOrder)
                    {
                        case ClipMaster.SortOrderType.Name:
                            FileToSortName[SortArrayCount] = file.FileName.ToString();
                            break;
                        case ClipMaster.SortOrderType.ModifiedDate:
                            FileToSortLastModified[SortArrayCount] = file.LastModified;
                            break;
                        case ClipMaster.SortOrderType.Size:
                            FileToSortName[SortArrayCount] = file.FileSize.ToString();
                            FileToSortFileSize[SortArrayCount] = file.FileSize;
                            break;
                        case ClipMaster.SortOrderType.Type:
                            FileToSortName[SortArrayCount] = file.FileType.ToString();
                            FileToSortType[SortArrayCount] = file.FileType;
                            break;
                    }
                    // Each pointer starts as its own position so Array.Sort can carry it along
                    // with its key.
                    FileSortArrayPointer[SortArrayCount] = SortArrayCount;
                    SortArrayCount++;
                }
            }
            // Array.Sort(keys, items) reorders the pointers in step with the keys; names
            // {"b","a","c"} with pointers {0,1,2} give pointers {1,0,2}. The sort is not stable,
            // so files with equal keys may come out in any order.
            switch (this.SortOrder)
            {
                case ClipMaster.SortOrderType.Name:
                    Array.Sort(FileToSortName, FileSortArrayPointer);
                    break;
                case ClipMaster.SortOrderType.ModifiedDate:
                    Array.Sort(FileToSortLastModified, FileSortArrayPointer);
                    break;
                case ClipMaster.SortOrderType.Size:
                    Array.Sort(FileToSortFileSize, FileSortArrayPointer);
                    break;
                case ClipMaster.SortOrderType.Type:
                    Array.Sort(FileToSortType, FileSortArrayPointer);
                    break;
            }
            // Writes each sorted pointer followed by a pipe, for example "1|0|2|".
            for (LoopCounter = 0; LoopCounter <= FileSortArrayPointer.Length - 1; ++LoopCounter)
            {                
                if (this.SortView == ClipMaster.SortViewType.All)                
                {
                    Result.Append(FileSortArrayPointer[LoopCounter].ToString() + "|");
                }
                else if (this.SortView == ClipMaster.SortViewType.VideoThumbs)
                {
                    Result.Append(FileSortArrayPointer[LoopCounter].ToString() + "|");
                }
            }
            SortFilter[(int)this.SortOrder] = Result.ToString();                          
        }

        /// <summary>
        /// Drops one trailing pipe before splitting, so "1|0|2|" becomes {"1","0","2"}; an empty
        /// filter yields a single empty string, and a lone "|" is kept and splits into two empty
        /// strings.
        /// </summary>
        public string[] GetActiveSortFilter()
        {            
            string tempSortFilter = SortFilter[(int)this.SortOrder];            
            if ((tempSortFilter.EndsWith("|") == true) && (tempSortFilter.Length >= 2))
            {
                tempSortFilter = tempSortFilter.Substring(0, tempSortFilter.Length - 1);
            }                        
            return tempSortFilter.Split('|');
        }

        /// <summary>
        /// Every color type except OffBlack returns white.
        /// </summary>
        public Color GetApplicationColor(ClipMaster.ApplicationColorType ColorType)
        {
            Color toReturn = Color.White;
            if (ColorType == ClipMaster.ApplicationColorType.OffBlack)
            {
                toReturn = Color.FromArgb(44, 44, 44);
            }
            return toReturn;            
        }

        /*** private methods ***/
        
        private void checkMainFormSize(ref int loadSizeWidth, ref int loadSizeHeight)
        {
            Size desktopSize = Screen.PrimaryScreen.WorkingArea.Size;
            if (loadSizeWidth == 801) 
            { 
                loadSizeWidth = Convert.ToInt32(desktopSize.Width / 2f);
            }
            if (loadSizeHeight == Clip.Components.GlobalValues.C_MAINFROM_DEFAULT_HEIGHT) 
            { 
                loadSizeHeight = desktopSize.Height;
            }
        }
        
        /// <summary>
        /// Reads the main form's saved size and place from the AutoPopup block of Config.xml, and
        /// the saved folder that ObjectControl.Initialize opens; the default size of 801 is turned
        /// into a share of the desktop by checkMainFormSize.
        /// </summary>
        private void LoadMainFormSettings()
        {
            string xpath = Clip.Components.GlobalValues.CONST_AUTOPOPUP + "/";
            int loadSizeWidth = this.GlobalValues.GetNodeDataInt(xpath + Clip.Components.GlobalValues.CONST_SIZEFORMWIDTH);
            int loadSizeHeight = this.GlobalValues.GetNodeDataInt(xpath + Clip.Components.GlobalValues.CONST_SIZEFORMHEIGHT);
            checkMainFormSize(ref loadSizeWidth, ref loadSizeHeight);
            this.SizeMainForm_Auto = new Size(loadSizeWidth, loadSizeHeight);
            this.LocationClipMain = new Point(this.GlobalValues.GetNodeDataInt(xpath + Clip.Components.GlobalValues.CONST_MAINFORMLOCATIONX),
                                              this.GlobalValues.GetNodeDataInt(xpath + Clip.Components.GlobalValues.CONST_MAINFORMLOCATIONY));
            this.GlobalValues.FolderCurrentPath = this.GlobalValues.GetNodeDataString(Clip.Components.GlobalValues.CONST_FOLDERCURRENTPATH);
        }

        private void CalculateFormDeltas()
        {
            this.MainFormHeightDelta = this.MainForm.Size.Height - this.MainForm.ClientSize.Height;
            this.MainFormWidthDelta = this.MainForm.Size.Width - this.MainForm.ClientSize.Width;
        }

        /// <summary>
        /// Any load failure, whether the file is missing, unreadable or malformed, falls back to
        /// the default XML and writes it out as a hidden file; a failed write is ignored, so the
        /// defaults stay in memory for the session.
        /// </summary>
        private void LoadConfigXMLInfo()
        {
            bool fileIsMissingOrCorrupt = false;
            try
            {
                this.GlobalValues.ConfigXMLDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\Clips\\Config.xml");
            }
            catch
            {                
                this.GlobalValues.ConfigXMLDoc.LoadXml(this.GlobalValues.GetDefaultXML());
                fileIsMissingOrCorrupt = true;
            }
            if (fileIsMissingOrCorrupt == true)
            {
                try
                {
                    String FilePath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\Clips\\Config.xml";                
                    this.GlobalValues.ConfigXMLDoc.Save(FilePath);
                    System.IO.File.SetAttributes(FilePath, System.IO.FileAttributes.Hidden);
                }
                catch
                {
                }
            }
        }

        public enum ApplicationColorType
        {
            OffBlack
        }
        public enum ApplicationUpdatesType
        {
            PlayList,
            Activation
        }
        public enum DataSource
        {
            Defaults,
            LoadFromFile
        }
        private enum DisplayPageType
        {
            Trial,
            Terminated,
            BuyNow,
            Purchased
        }
        public enum MainFormViewType
        {
            AutoPopup,
            Standard
        }
        public enum PlayerState
        {
            NotReady,
            Stopped,
            Paused,
            Running
        }
        public enum PopupAutoType
        {
            TwoColumn,
            ThreeColumn
        }          
        public enum PopUpPlacementType
        {
            RightofApp,
            LeftofApp,
            LastPopupLocation,
            TopLeft
        }
        public enum SortFilesToDisplayType
        {
            Video,
            All
        }
        public enum SortOrderType
        {
            Default,
            Name,
            Size,
            Type,
            ModifiedDate
        }
        public enum SortViewType
        {
            VideoThumbs,
            All
        }
        public enum ThumbnailSize
        {
            Small=84,
            Medium=128,
            Large=256
        }
        public enum TopMenuActionsType
        {
            Open,
            Exit,
            Options,
            HelpTopics,
            About,
            Activate
        }        
        public enum Viewers
        {
            HeaderPanel,
            FolderTree,
            VideoThumbPanel,
            PlayListManager,
            AutoPopup,
            BarVertical,
            BarHorizontal
        }
    }
}
