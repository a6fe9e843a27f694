/*
 * Shows a scrollable column of PlayListElement controls, kept in display order in ListItems, and
 * reports changes to the host player through events. Adding, selecting, moving or deleting an
 * element first changes ListItems. Then positionPlayListElements stacks the controls top to bottom
 * in pnlInner, updateAllPlayListElements tells each element its index, and updateDisplay refreshes
 * the name, item count and button state. The active clip is whichever element has ActiveFile set,
 * and PLE_SelectPlayListElement leaves at most one element set; stepping next or previous derives
 * the current index from that flag. The list stays in History state until it is saved through
 * PlayListMaster; after that it is in Playlist state, and moves and deletions rewrite the saved
 * XML.
 */
#region

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CYSADEX.Clips;
using CYSADEX.CustomControls;
using Clip.Popups;
using System.Drawing.Drawing2D;
using System.Text;
using CYSADEX;
using Clip.Components;

#endregion

namespace Clip.CustomControls.Mini
{
    /// <summary>
    /// 
    /// </summary>
    public class PlayList : UserControl
    {
        #region Public Enumerateds
        /// <summary>
        /// 
        /// </summary>
        public enum PlayListType
        {
            /// <summary>
            /// 
            /// </summary>
            New,
            /// <summary>
            /// 
            /// </summary>
            Saved,
            /// <summary>
            /// 
            /// </summary>
            Dirty,
            /// <summary>
            /// 
            /// </summary>
            Invalid,
        }

        /// <summary>
        /// 
        /// </summary>
        public enum CommandsType
        {
            /// <summary>
            /// 
            /// </summary>
            ClosePlayList,
        }


        /// <summary>
        /// 
        /// </summary>
        public enum PlaylistStateType
        {
            /// <summary>
            /// 
            /// </summary>
            History,
            /// <summary>
            /// 
            /// </summary>
            Playlist,
        }

        /// <summary>
        /// 
        /// </summary>
        public enum MovePlayListElementType
        {
            /// <summary>
            /// 
            /// </summary>
            Down,
            /// <summary>
            /// 
            /// </summary>
            Up,
        }
        #endregion

        #region private Enumerateds
        /// <summary>
        /// 
        /// </summary>
        public enum CurrentPointerLocationType
        {
            /// <summary>
            /// 
            /// </summary>
            Top,
            /// <summary>
            /// 
            /// </summary>
            Middle,
            /// <summary>
            /// 
            /// </summary>
            Bottom,
            /// <summary>
            /// 
            /// </summary>
            EmptyList,
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// OnNewPlayListItemChanged
        /// </summary>
        public event OnNewActivePlayerListItem NewActivePlayListItemSelected;

        /// <summary>
        /// 
        /// </summary>
        public event OnChangeToPlayListStatus ChangeToPlayListStatus;

        /// <summary>
        /// OnNewAction
        /// </summary>
        public event OnNewActionEventHandeler DoNewAction;

        /// <summary>
        /// OnDeletePlayListItemEvent
        /// </summary>
        public event OnDeletePlayListItemEvent OnDeletePlayListItem;

        /// <summary>
        /// 
        /// </summary>
        public event OnPlayListNewHandler OnNewPlayList;

        /// <summary>
        /// 
        /// </summary>
        public event OnPlayListUpdateHandler OnPlayListUpdate;

        /// <summary>
        /// 
        /// </summary>
        public event OnUpdatePlayListStatusHandler OnUpdatePlayListStatus;

        #endregion

        #region properties
        /// <summary>
        /// 
        /// </summary>
        public string PlaylistCreationDate
        {
            // Copied unchanged into the Creation node when GetPlayListXML(false) builds the
            // document; GetPlayListXML(true) ignores it and writes the current time instead.
            set { playlistCreationDate = value; }
            get { return playlistCreationDate; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string PlaylistLastAccessedDate
        {
            // Like the creation date, written back as-is by GetPlayListXML(false) and replaced by
            // the current time when the document is built with true.
            set { playlistLastAccessedDate = value; }
            get { return playlistLastAccessedDate; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string PlaylistLastEditedDate
        {
            set { playlistLastEditedDate = value; }
            get { return playlistLastEditedDate; }
        }

        #endregion


        #region Public ReadOnly properties

        /// <summary>
        /// Set the height of the main video player.
        /// Used to position the expand contract button so that
        /// it is centered.
        /// </summary>
        public int HeightVideoPanel
        {
            set
            {
                // Stored first because PositionExpandContractButton centres the button on this
                // height, not on the control's own height.
                heightVideoPanel = value;
                PositionExpandContractButton();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public ThumbnailObj ThumbObject
        {
            // Given to every element added later and asked for thumbnails by AddPlayListItem, so
            // it must be set before the first item is added.
            set { thumbObject = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string ActiveSourceFile
        {
            get { return activeSourceFile; }
            set { activeSourceFile = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string ActiveFileName
        {
            get
            {
                // Returns the file name of the first element flagged ActiveFile, or an empty
                // string when none is flagged or the list is empty.
                PlayListElement PLE;
                string ret = string.Empty;
                for (int index = 0; index <= ListItems.Count - 1; index++)
                {
                    PLE = (PlayListElement)ListItems[index];
                    if (PLE.ActiveFile)
                    {
                        ret = PLE.FileName;
                        break;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string PlaylistPathFile
        {
            get { return playlistPathFile; }
            set { playlistPathFile = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool DirtyPlaylist
        {
            set
            {
                // Set to true by movePlayListElement and PLE_DeletePlayListElement only when the
                // touched element was a saved item; cleared by saving and by ClearList.
                dirtyPlaylist = value;
            }
            get { return dirtyPlaylist; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string PlayListName
        {
            get
            {
                return playlistName;
            }
            set
            {
                playlistName = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public PlaylistStateType PlaylistState
        {
            set
            {
                // Assigning through this property also swaps the tab picture, which is why
                // ClearList and the save path use the property rather than the field.
                playlistState = value;
                if (playlistState == PlaylistStateType.History)
                {
                    pbTab.Image = pbTabHistory.Image;
                }
                else
                {
                    pbTab.Image = pbTabPlaylist.Image;
                }
            }
            get { return playlistState; }
        }
        #endregion

        #region Public Variables
        /// <summary>
        /// 
        /// </summary>
        public ArrayList ListItems = new ArrayList();
        /// <summary>
        /// 
        /// </summary>
        public BitmapButton bmExpOrContract = new BitmapButton();
        /// <summary>
        /// 
        /// </summary>
        public int HeaderHeight = 21;
        /// <summary>
        /// 
        /// </summary>
        public ToolKit ToolKit = new ToolKit();
        #endregion


        #region private constants
        /// <summary>
        /// Mostly used as C_infoPanelSpacer - 1, a 3-pixel margin around the tab, panels and
        /// buttons, and added in full to pnlInner's width.
        /// </summary>
        private const int C_infoPanelSpacer = 4;
        #endregion
        #region private variables

        private BitmapButton bmSaveAll = new BitmapButton();
        private BitmapButton bmClear = new BitmapButton();
        /// <summary>
        /// Does the file-side work: proposing a new name, saving to the default location, and
        /// rewriting a playlist at playlistPathFile + playlistName.
        /// </summary>
        private PlayListMaster playListMaster = new PlayListMaster();
        private AxScrollbarPlusCtl.AxScrollbarPlus axScrollbarPlus1;
        private bool dirtyPlaylist = false;
        private string activeSourceFile;
        private ThumbnailObj thumbObject;
        /// <summary>
        /// Starts in History, so a fresh control labels the clear button Clear List, and Save
        /// creates a new playlist instead of rewriting one.
        /// </summary>
        private PlaylistStateType playlistState = PlaylistStateType.History;
        private string playlistName = string.Empty;
        /// <summary>
        /// Joined directly to playlistName with no separator inserted here to form the saved
        /// playlist's path.
        /// </summary>
        private string playlistPathFile = string.Empty;
        private string playlistCreationDate = string.Empty;
        private string playlistLastAccessedDate = string.Empty;
        private string playlistLastEditedDate = string.Empty;
        /// <summary>
        /// Stays 0 until HeightVideoPanel is set; with 0, PositionExpandContractButton gives a
        /// negative Y, e.g. -30 for a 60-pixel button.
        /// </summary>
        private int heightVideoPanel = 0;
        private PlaylistNameFrm frmCheckPlaylistName;
        #endregion
        private System.Windows.Forms.Panel pnlOuter;
        private System.Windows.Forms.Panel pnlInner;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlInfo;
        private PictureBox pbSaveAll2;
        private PictureBox pbSaveAll1;
        private PictureBox pbSaveAll0;
        private TextBox tbNewItems;
        private TextBox tbPlayListName;
        private Panel pnlExpOrContract;
        private PictureBox pbPlayListOut0;
        private PictureBox pbPlayListOut1;
        private PictureBox pbPlayListBack1;
        private PictureBox pbPlayListBack0;
        private PictureBox pbClear4;
        private PictureBox pbClear3;
        private PictureBox pbClear2;
        private PictureBox pbClear1;
        private PictureBox pbClear0;
        private Panel pnlFrame;
        private PictureBox pbTab;
        private PictureBox pbTabHistory;
        private PictureBox pbTabPlaylist;
        private ToolTip toolTip1;
        /// <summary>
        /// allButtons_Click reads its Left and Top to place the playlist name dialog, so the host
        /// must set it before Save is clicked.
        /// </summary>
        public Form PopVideoForm;
        private Timer timerPLEIntoView;

        /// <summary>
        /// 
        /// </summary>
        public PlayList()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Runs after InitializeComponent because it reads images from the hidden picture boxes
            // and adds the bitmap buttons to panels created there.
            initializeCustomControls();
        }

        #region Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Custom Controls
        /// <summary>
        /// 
        /// </summary>
        private void initializeCustomControls()
        {
            SuspendLayout();
            // The designer's width of 16 is replaced by 12 here, before the control's overall
            // width is computed below.
            pnlExpOrContract.Width = 12;

            // Initialize Bitmap buttons
            bmSaveAll.LoadButtonImage(pbSaveAll0.Image);
            // Five rollover slots are filled; the save button reuses image 1 for slots 1 to 3 and
            // image 2 for slot 4.
            bmSaveAll.ImageRollover[0] = pbSaveAll0.Image;
            bmSaveAll.ImageRollover[1] = pbSaveAll1.Image;
            bmSaveAll.ImageRollover[2] = pbSaveAll1.Image;
            bmSaveAll.ImageRollover[3] = pbSaveAll1.Image;
            bmSaveAll.ImageRollover[4] = pbSaveAll2.Image;
            // All three buttons share allButtons_Click, which tells them apart by comparing the
            // sender with each button.
            bmSaveAll.Click += allButtons_Click;
            pnlFrame.Controls.Add(bmSaveAll);
            bmSaveAll.BringToFront();

            // Bitmap Button: Clear
            bmClear.LoadButtonImage(pbClear0.Image);
            bmClear.ImageRollover[0] = pbClear0.Image;
            bmClear.ImageRollover[1] = pbClear1.Image;
            bmClear.ImageRollover[2] = pbClear2.Image;
            bmClear.ImageRollover[3] = pbClear3.Image;
            bmClear.ImageRollover[4] = pbClear4.Image;
            bmClear.Click += allButtons_Click;
            pnlFrame.Controls.Add(bmClear);
            bmClear.BringToFront();

            // Bitmap button: Expand Contract
            bmExpOrContract.LoadButtonImage(pbPlayListOut1.Image);
            // This button fills ten rollover slots: slots 0 to 4 show the out image and slots 5 to
            // 9 the back image.
            bmExpOrContract.ImageRollover[0] = pbPlayListOut1.Image;
            bmExpOrContract.ImageRollover[1] = pbPlayListOut1.Image;
            bmExpOrContract.ImageRollover[2] = pbPlayListOut1.Image;
            bmExpOrContract.ImageRollover[3] = pbPlayListOut1.Image;
            bmExpOrContract.ImageRollover[4] = pbPlayListOut1.Image;
            bmExpOrContract.ImageRollover[5] = pbPlayListBack1.Image;
            bmExpOrContract.ImageRollover[6] = pbPlayListBack1.Image;
            bmExpOrContract.ImageRollover[7] = pbPlayListBack1.Image;
            bmExpOrContract.ImageRollover[8] = pbPlayListBack1.Image;
            bmExpOrContract.ImageRollover[9] = pbPlayListBack1.Image;
            bmExpOrContract.Click += allButtons_Click;
            pnlExpOrContract.Controls.Add(bmExpOrContract);
            bmExpOrContract.BringToFront();

            // Scrollbar
            axScrollbarPlus1.BringToFront();

            // Set Size
            PlayListElement PLE = new PlayListElement();
            // A throwaway element is created only to read its default width: control width =
            // element + scrollbar + 12 + 10. For example, a 100-pixel element and a 17-pixel
            // scrollbar give 139.
            this.Size = new Size(PLE.Width + axScrollbarPlus1.Width + pnlExpOrContract.Width + 10, this.Height);

            // Disposed here because it was never added to any container.
            PLE.Dispose();
            ResumeLayout();
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PlayList));
            this.axScrollbarPlus1 = new AxScrollbarPlusCtl.AxScrollbarPlus();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.tbNewItems = new System.Windows.Forms.TextBox();
            this.tbPlayListName = new System.Windows.Forms.TextBox();
            this.pnlOuter = new System.Windows.Forms.Panel();
            this.pnlInner = new System.Windows.Forms.Panel();
            this.pbSaveAll2 = new System.Windows.Forms.PictureBox();
            this.pbSaveAll1 = new System.Windows.Forms.PictureBox();
            this.pbSaveAll0 = new System.Windows.Forms.PictureBox();
            this.pnlExpOrContract = new System.Windows.Forms.Panel();
            this.pbPlayListOut0 = new System.Windows.Forms.PictureBox();
            this.pbPlayListOut1 = new System.Windows.Forms.PictureBox();
            this.pbPlayListBack1 = new System.Windows.Forms.PictureBox();
            this.pbPlayListBack0 = new System.Windows.Forms.PictureBox();
            this.pbClear4 = new System.Windows.Forms.PictureBox();
            this.pbClear3 = new System.Windows.Forms.PictureBox();
            this.pbClear2 = new System.Windows.Forms.PictureBox();
            this.pbClear1 = new System.Windows.Forms.PictureBox();
            this.pbClear0 = new System.Windows.Forms.PictureBox();
            this.pnlFrame = new System.Windows.Forms.Panel();
            this.pbTabPlaylist = new System.Windows.Forms.PictureBox();
            this.pbTabHistory = new System.Windows.Forms.PictureBox();
            this.pbTab = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerPLEIntoView = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.axScrollbarPlus1)).BeginInit();
            this.pnlInfo.SuspendLayout();
            this.pnlOuter.SuspendLayout();
            this.pnlFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // axScrollbarPlus1
            // 
            this.axScrollbarPlus1.ContainingControl = this;
            this.axScrollbarPlus1.Location = new System.Drawing.Point(120, 60);
            this.axScrollbarPlus1.Name = "axScrollbarPlus1";
            this.axScrollbarPlus1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axScrollbarPlus1.OcxState")));
            this.axScrollbarPlus1.Size = new System.Drawing.Size(17, 108);
            this.axScrollbarPlus1.TabIndex = 2;
            this.axScrollbarPlus1.Change += new AxScrollbarPlusCtl.__ScrollbarPlus_ChangeEventHandler(this.axScrollbarPlus1_Change);
            this.axScrollbarPlus1.Scroll += new AxScrollbarPlusCtl.__ScrollbarPlus_ScrollEventHandler(this.axScrollbarPlus1_Scroll);
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = System.Drawing.Color.Black;
            this.pnlInfo.Controls.Add(this.tbNewItems);
            this.pnlInfo.Controls.Add(this.tbPlayListName);
            this.pnlInfo.Location = new System.Drawing.Point(4, 16);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(132, 32);
            this.pnlInfo.TabIndex = 5;
            this.pnlInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlInfo_Paint);
            this.pnlInfo.Resize += new System.EventHandler(this.pnlInfo_Resize);
            // 
            // tbNewItems
            // 
            this.tbNewItems.AutoSize = false;
            this.tbNewItems.BackColor = System.Drawing.Color.Black;
            this.tbNewItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbNewItems.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNewItems.ForeColor = System.Drawing.Color.White;
            this.tbNewItems.Location = new System.Drawing.Point(16, 16);
            this.tbNewItems.Name = "tbNewItems";
            this.tbNewItems.ReadOnly = true;
            this.tbNewItems.Size = new System.Drawing.Size(56, 16);
            this.tbNewItems.TabIndex = 105;
            this.tbNewItems.TabStop = false;
            this.tbNewItems.Text = "tbNewItems";
            this.tbNewItems.WordWrap = false;
            // 
            // tbPlayListName
            // 
            this.tbPlayListName.BackColor = System.Drawing.Color.Black;
            this.tbPlayListName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPlayListName.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbPlayListName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPlayListName.ForeColor = System.Drawing.Color.White;
            this.tbPlayListName.Location = new System.Drawing.Point(8, 0);
            this.tbPlayListName.Name = "tbPlayListName";
            this.tbPlayListName.ReadOnly = true;
            this.tbPlayListName.Size = new System.Drawing.Size(104, 13);
            this.tbPlayListName.TabIndex = 107;
            this.tbPlayListName.Text = "";
            this.tbPlayListName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlOuter
            // 
            this.pnlOuter.BackColor = System.Drawing.Color.Black;
            this.pnlOuter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOuter.Controls.Add(this.pnlInner);
            this.pnlOuter.Location = new System.Drawing.Point(4, 56);
            this.pnlOuter.Name = "pnlOuter";
            this.pnlOuter.Size = new System.Drawing.Size(112, 112);
            this.pnlOuter.TabIndex = 6;
            // 
            // pnlInner
            // 
            this.pnlInner.BackColor = System.Drawing.Color.Black;
            this.pnlInner.Location = new System.Drawing.Point(16, 0);
            this.pnlInner.Name = "pnlInner";
            this.pnlInner.Size = new System.Drawing.Size(72, 88);
            this.pnlInner.TabIndex = 0;
            this.pnlInner.Visible = false;
            // 
            // pbSaveAll2
            // 
            this.pbSaveAll2.Image = ((System.Drawing.Image)(resources.GetObject("pbSaveAll2.Image")));
            this.pbSaveAll2.Location = new System.Drawing.Point(48, 240);
            this.pbSaveAll2.Name = "pbSaveAll2";
            this.pbSaveAll2.Size = new System.Drawing.Size(100, 15);
            this.pbSaveAll2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSaveAll2.TabIndex = 11;
            this.pbSaveAll2.TabStop = false;
            this.pbSaveAll2.Visible = false;
            // 
            // pbSaveAll1
            // 
            this.pbSaveAll1.Image = ((System.Drawing.Image)(resources.GetObject("pbSaveAll1.Image")));
            this.pbSaveAll1.Location = new System.Drawing.Point(28, 220);
            this.pbSaveAll1.Name = "pbSaveAll1";
            this.pbSaveAll1.Size = new System.Drawing.Size(100, 15);
            this.pbSaveAll1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSaveAll1.TabIndex = 10;
            this.pbSaveAll1.TabStop = false;
            this.pbSaveAll1.Visible = false;
            // 
            // pbSaveAll0
            // 
            this.pbSaveAll0.Image = ((System.Drawing.Image)(resources.GetObject("pbSaveAll0.Image")));
            this.pbSaveAll0.Location = new System.Drawing.Point(16, 196);
            this.pbSaveAll0.Name = "pbSaveAll0";
            this.pbSaveAll0.Size = new System.Drawing.Size(100, 15);
            this.pbSaveAll0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSaveAll0.TabIndex = 9;
            this.pbSaveAll0.TabStop = false;
            this.pbSaveAll0.Visible = false;
            // 
            // pnlExpOrContract
            // 
            this.pnlExpOrContract.BackColor = System.Drawing.Color.Gray;
            this.pnlExpOrContract.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlExpOrContract.Location = new System.Drawing.Point(4, 0);
            this.pnlExpOrContract.Name = "pnlExpOrContract";
            this.pnlExpOrContract.Size = new System.Drawing.Size(16, 176);
            this.pnlExpOrContract.TabIndex = 166;
            this.pnlExpOrContract.Resize += new System.EventHandler(this.pnlExpOrContract_Resize);
            this.pnlExpOrContract.Click += new System.EventHandler(this.pnlExpOrContract_Click);
            // 
            // pbPlayListOut0
            // 
            this.pbPlayListOut0.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListOut0.Image")));
            this.pbPlayListOut0.Location = new System.Drawing.Point(244, 188);
            this.pbPlayListOut0.Name = "pbPlayListOut0";
            this.pbPlayListOut0.Size = new System.Drawing.Size(12, 60);
            this.pbPlayListOut0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPlayListOut0.TabIndex = 167;
            this.pbPlayListOut0.TabStop = false;
            this.pbPlayListOut0.Visible = false;
            // 
            // pbPlayListOut1
            // 
            this.pbPlayListOut1.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListOut1.Image")));
            this.pbPlayListOut1.Location = new System.Drawing.Point(260, 188);
            this.pbPlayListOut1.Name = "pbPlayListOut1";
            this.pbPlayListOut1.Size = new System.Drawing.Size(12, 60);
            this.pbPlayListOut1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPlayListOut1.TabIndex = 168;
            this.pbPlayListOut1.TabStop = false;
            this.pbPlayListOut1.Visible = false;
            // 
            // pbPlayListBack1
            // 
            this.pbPlayListBack1.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack1.Image")));
            this.pbPlayListBack1.Location = new System.Drawing.Point(260, 260);
            this.pbPlayListBack1.Name = "pbPlayListBack1";
            this.pbPlayListBack1.Size = new System.Drawing.Size(12, 60);
            this.pbPlayListBack1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPlayListBack1.TabIndex = 170;
            this.pbPlayListBack1.TabStop = false;
            this.pbPlayListBack1.Visible = false;
            // 
            // pbPlayListBack0
            // 
            this.pbPlayListBack0.Image = ((System.Drawing.Image)(resources.GetObject("pbPlayListBack0.Image")));
            this.pbPlayListBack0.Location = new System.Drawing.Point(244, 260);
            this.pbPlayListBack0.Name = "pbPlayListBack0";
            this.pbPlayListBack0.Size = new System.Drawing.Size(12, 60);
            this.pbPlayListBack0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPlayListBack0.TabIndex = 169;
            this.pbPlayListBack0.TabStop = false;
            this.pbPlayListBack0.Visible = false;
            // 
            // pbClear4
            // 
            this.pbClear4.Image = ((System.Drawing.Image)(resources.GetObject("pbClear4.Image")));
            this.pbClear4.Location = new System.Drawing.Point(40, 308);
            this.pbClear4.Name = "pbClear4";
            this.pbClear4.Size = new System.Drawing.Size(19, 15);
            this.pbClear4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClear4.TabIndex = 191;
            this.pbClear4.TabStop = false;
            this.pbClear4.Visible = false;
            // 
            // pbClear3
            // 
            this.pbClear3.Image = ((System.Drawing.Image)(resources.GetObject("pbClear3.Image")));
            this.pbClear3.Location = new System.Drawing.Point(28, 292);
            this.pbClear3.Name = "pbClear3";
            this.pbClear3.Size = new System.Drawing.Size(19, 15);
            this.pbClear3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClear3.TabIndex = 190;
            this.pbClear3.TabStop = false;
            this.pbClear3.Visible = false;
            // 
            // pbClear2
            // 
            this.pbClear2.Image = ((System.Drawing.Image)(resources.GetObject("pbClear2.Image")));
            this.pbClear2.Location = new System.Drawing.Point(24, 284);
            this.pbClear2.Name = "pbClear2";
            this.pbClear2.Size = new System.Drawing.Size(19, 15);
            this.pbClear2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClear2.TabIndex = 189;
            this.pbClear2.TabStop = false;
            this.pbClear2.Visible = false;
            // 
            // pbClear1
            // 
            this.pbClear1.Image = ((System.Drawing.Image)(resources.GetObject("pbClear1.Image")));
            this.pbClear1.Location = new System.Drawing.Point(16, 276);
            this.pbClear1.Name = "pbClear1";
            this.pbClear1.Size = new System.Drawing.Size(19, 15);
            this.pbClear1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClear1.TabIndex = 188;
            this.pbClear1.TabStop = false;
            this.pbClear1.Visible = false;
            // 
            // pbClear0
            // 
            this.pbClear0.Image = ((System.Drawing.Image)(resources.GetObject("pbClear0.Image")));
            this.pbClear0.Location = new System.Drawing.Point(8, 256);
            this.pbClear0.Name = "pbClear0";
            this.pbClear0.Size = new System.Drawing.Size(19, 15);
            this.pbClear0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClear0.TabIndex = 187;
            this.pbClear0.TabStop = false;
            this.pbClear0.Visible = false;
            // 
            // pnlFrame
            // 
            this.pnlFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.pnlFrame.Controls.Add(this.pbTabPlaylist);
            this.pnlFrame.Controls.Add(this.pbTabHistory);
            this.pnlFrame.Controls.Add(this.pbTab);
            this.pnlFrame.Controls.Add(this.pnlOuter);
            this.pnlFrame.Controls.Add(this.pnlInfo);
            this.pnlFrame.Controls.Add(this.axScrollbarPlus1);
            this.pnlFrame.Location = new System.Drawing.Point(24, 4);
            this.pnlFrame.Name = "pnlFrame";
            this.pnlFrame.Size = new System.Drawing.Size(220, 176);
            this.pnlFrame.TabIndex = 197;
            this.pnlFrame.Resize += new System.EventHandler(this.pnlFrame_Resize);
            // 
            // pbTabPlaylist
            // 
            this.pbTabPlaylist.Image = ((System.Drawing.Image)(resources.GetObject("pbTabPlaylist.Image")));
            this.pbTabPlaylist.Location = new System.Drawing.Point(144, 40);
            this.pbTabPlaylist.Name = "pbTabPlaylist";
            this.pbTabPlaylist.Size = new System.Drawing.Size(108, 18);
            this.pbTabPlaylist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTabPlaylist.TabIndex = 189;
            this.pbTabPlaylist.TabStop = false;
            this.pbTabPlaylist.Visible = false;
            // 
            // pbTabHistory
            // 
            this.pbTabHistory.Image = ((System.Drawing.Image)(resources.GetObject("pbTabHistory.Image")));
            this.pbTabHistory.Location = new System.Drawing.Point(136, 20);
            this.pbTabHistory.Name = "pbTabHistory";
            this.pbTabHistory.Size = new System.Drawing.Size(92, 18);
            this.pbTabHistory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTabHistory.TabIndex = 188;
            this.pbTabHistory.TabStop = false;
            this.pbTabHistory.Visible = false;
            // 
            // pbTab
            // 
            this.pbTab.Image = ((System.Drawing.Image)(resources.GetObject("pbTab.Image")));
            this.pbTab.Location = new System.Drawing.Point(136, 4);
            this.pbTab.Name = "pbTab";
            this.pbTab.Size = new System.Drawing.Size(92, 18);
            this.pbTab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTab.TabIndex = 187;
            this.pbTab.TabStop = false;
            // 
            // timerPLEIntoView
            // 
            this.timerPLEIntoView.Tick += new System.EventHandler(this.timerPLEIntoView_Tick);
            // 
            // PlayList
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.Controls.Add(this.pnlFrame);
            this.Controls.Add(this.pbClear4);
            this.Controls.Add(this.pbClear3);
            this.Controls.Add(this.pbClear2);
            this.Controls.Add(this.pbClear1);
            this.Controls.Add(this.pbClear0);
            this.Controls.Add(this.pbPlayListBack1);
            this.Controls.Add(this.pbPlayListBack0);
            this.Controls.Add(this.pbPlayListOut1);
            this.Controls.Add(this.pnlExpOrContract);
            this.Controls.Add(this.pbSaveAll2);
            this.Controls.Add(this.pbSaveAll1);
            this.Controls.Add(this.pbSaveAll0);
            this.Controls.Add(this.pbPlayListOut0);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "PlayList";
            this.Size = new System.Drawing.Size(280, 328);
            this.Load += new System.EventHandler(this.PlayList_Load);
            this.Resize += new System.EventHandler(this.PlayList_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.axScrollbarPlus1)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlOuter.ResumeLayout(false);
            this.pnlFrame.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Properties / Methods
        /// <summary>
        /// 
        /// </summary>
        /// <param name="filePathName"></param>
        /// <returns></returns>
        public Image GetActiveThumbnail(string filePathName)
        {
            PlayListElement PLE;
            Image ret = null;

            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                PLE = (PlayListElement)ListItems[index];

                // Compares case-insensitively against FilePath + FileName joined, so callers must
                // pass path and name joined the same way; returns null when nothing matches.
                if (filePathName.ToLower() == PLE.FilePath.ToLower() + PLE.FileName.ToLower())
                {
                    ret = PLE.ThumbImage;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public bool CheckIfInPlayList(string FilePath, string FileName)
        {
            // Uses the same case-insensitive path-plus-name comparison. AddPlayListItem accepts
            // duplicates itself, so callers can run this first to avoid them.
            bool gottem = false;
            PlayListElement PLE;

            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                PLE = (PlayListElement)ListItems[index];

                if ((FilePath.ToLower() + FileName.ToLower()) == PLE.FilePath.ToLower()
                    + PLE.FileName.ToLower())
                {
                    gottem = true;
                    break;
                }
            }
            return gottem;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="FileName"></param>
        /// <param name="setAsActive"></param>
        /// <param name="savedPlaylistItem"></param>
        /// <returns></returns>
        public bool AddPlayListItem(string FilePath, string FileName
                             , bool setAsActive, bool savedPlaylistItem)
        {

            // If called from saved playlist, lets call it a saved playlist.
            if (savedPlaylistItem)
            {
                // Assigned through the property so the tab image switches to the playlist tab as
                // well.
                this.PlaylistState = PlayList.PlaylistStateType.Playlist;
            }

            PlayListElement pleNew = new PlayListElement();
            pnlInner.Visible = true;
            // Kept hidden while its fields and handlers are wired, and shown just before it is
            // placed in pnlInner.
            pleNew.Visible = false;
            pleNew.FileName = FileName;
            pleNew.FilePath = FilePath;
            pleNew.ThumbObject = thumbObject;
            // Requires ThumbObject to have been set, since the thumbnail request goes through it.
            thumbObject.RequestThumbnail(FilePath, FileName);
            pleNew.SavedPlayListItem = savedPlaylistItem;
            // These handlers turn the element's delete, activate and move requests into changes to
            // ListItems and outgoing events.
            pleNew.DeletePlayListElement +=
                    PLE_DeletePlayListElement;
            pleNew.NewElementActivePlayerFile +=
                    PLE_NewElementActivePlayerFile;
            pleNew.MoveElement += PLE_MoveElement;
            // Appended at the end, so a new item becomes the last row and positionPlayListElements
            // numbers it ListItems.Count.
            ListItems.Add(pleNew);
            pleNew.ActiveFile = setAsActive;
            pleNew.Visible = true;
            if (setAsActive)
            {
                // Must follow ListItems.Add, because PLE_SelectPlayListElement finds the element
                // by IndexOf; before the add it would get -1 and clear every ActiveFile flag.
                PLE_SelectPlayListElement(pleNew, new System.EventArgs());
            }
            pnlInner.Controls.Add(pleNew);
            // Layout comes first so pnlInner has its new height; updateScrollBar then derives the
            // scroll range from that height.
            positionPlayListElements();
            updateScrollBar();

            // Raises ChangeToPlayListStatus for the active element, if there is one, and then
            // OnUpdatePlayListStatus.
            updatePlayListStatus();
            updateAllPlayListElements();
            updateDisplay();

            if (setAsActive)
            {
                // Runs last so the scrollbar's Max already includes the new row when the element's
                // Top is compared against it.
                MovePlayListItemIntoView(pleNew);
            }
            // Every path returns true.
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="filePathName"></param>
        public void SetActiveThisPlayListItem(string filePathName)
        {

            PlayListElement PLE;
            // A name that matches nothing leaves both the highlight and activeSourceFile
            // unchanged.
            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                PLE = (PlayListElement)ListItems[index];

                if (filePathName.ToLower() == PLE.FilePath.ToLower() + PLE.FileName.ToLower())
                {
                    PLE_SelectPlayListElement(PLE, new System.EventArgs());
                    // Stored as path + name joined, the form the lookups compare against;
                    // GetNextPlayListItem and GetPreviousPlayListItem return this value.
                    activeSourceFile = PLE.FilePath + PLE.FileName;
                    break;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        public void SetActiveThisPlayListItem(int index)
        {
            // Indexes outside 0..Count-1 are ignored, so the current selection and
            // activeSourceFile stay as they were.
            if (index >= 0 && index <= ListItems.Count -1)
            {
                PlayListElement PLE = (PlayListElement)ListItems[index];
                PLE_SelectPlayListElement(PLE, new System.EventArgs());
                activeSourceFile = PLE.FilePath + PLE.FileName;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetNextPlayListItem()
        {
            // With one item the index stays 0, equals Count - 1, and wraps back to 0, reselecting
            // that item. With three items, index 2 wraps to 0, index 0 goes to 1, and no highlight
            // (-1) goes to 0.
            int selectItem = 0;
            if (ListItems.Count > 1)
            {
                selectItem = getHighlightedIndexNumber();
            }

            if (selectItem == ListItems.Count - 1)
            {
                selectItem = 0;
            }
            else
            {
                selectItem++;
            }
            SetActiveThisPlayListItem(selectItem);
            updatePlayListStatus();
            return activeSourceFile;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetPreviousPlayListItem()
        {
            // Index 0 wraps to the last item (Count 4 gives 3); any other index steps back by one.
            int selectItem = getHighlightedIndexNumber();

            if (selectItem == 0)
            {
                selectItem = ListItems.Count - 1;
            }
            else
            {
                selectItem = selectItem - 1;
            }
            SetActiveThisPlayListItem(selectItem);
            updatePlayListStatus();
            return activeSourceFile;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public long GetActiveItemFileLength()
        {
            PlayListElement PLE;
            // Stays 0 when nothing is highlighted, because getHighlightedIndexNumber then returns
            // -1, which fails the range check.
            long ret = 0;

            // Get the index of the currently playing file
            int activeIndex = getHighlightedIndexNumber();

            // If there is a current file, get it's file size
            // other wise return 0.
            if (activeIndex >= 0 && activeIndex <= ListItems.Count - 1)
            {
                PLE = (PlayListElement)ListItems[activeIndex];
                ret = PLE.FileSize;
            }
            return ret;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="FilePathName"></param>
        /// <returns></returns>
        public int GetIndexPlayListItem(string FilePathName)
        {
            // 10000000 is returned when no element matches. A null name asks for the first item
            // instead: 0 if the list has items, otherwise the same 10000000.
            int ret = 10000000;
            PlayListElement PLE;
            
            if (FilePathName == null)
            {
                // Get the first item.
                if (ListItems.Count > 0)
                    return 0;
                else
                    return ret;
            }
            
            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                PLE = (PlayListElement)ListItems[index];
                if (FilePathName.ToLower() == PLE.FilePath.ToLower() + PLE.FileName.ToLower())
                {
                    ret = index;
                    break;
                }
            }
            return ret;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="newPlaylist"></param>
        /// <returns></returns>
        public string GetPlayListXML(bool newPlaylist)
        {
            // Built by string concatenation: a PlayList root holding one PlayListItem with the
            // Name and three date nodes, then each element's own node in ListItems order, so the
            // saved order is the displayed order.
            StringBuilder sbPLL = new StringBuilder();

            sbPLL.Append("<PlayList><PlayListItem>");
            sbPLL.Append(ToolKit.CreateNodeXML("Name", playlistName));

            // true stamps all three dates with DateTime.Now.ToString(), whose format follows the
            // current culture; false writes the stored strings back unchanged.
            if (newPlaylist)
            {
                sbPLL.Append(ToolKit.CreateNodeXML("Creation", DateTime.Now.ToString()));
                sbPLL.Append(ToolKit.CreateNodeXML("LastAccessed", DateTime.Now.ToString()));
                sbPLL.Append(ToolKit.CreateNodeXML("LastEdited", DateTime.Now.ToString()));
            }
            else
            {
                sbPLL.Append(ToolKit.CreateNodeXML("Creation", playlistCreationDate));
                sbPLL.Append(ToolKit.CreateNodeXML("LastAccessed", playlistLastAccessedDate));
                sbPLL.Append(ToolKit.CreateNodeXML("LastEdited", playlistLastEditedDate));
            }

            // Loop through clips
            PlayListElement PLE;
            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                PLE = (PlayListElement)ListItems[index];
                sbPLL.Append(PLE.GetItemXMLDataNode());
            }
            sbPLL.Append("</PlayListItem></PlayList>");

            return sbPLL.ToString();

        }

        /// <summary>
        /// 
        /// </summary>
        public void FirePlayListUpdate()
        {
            // Rewrites the file at playlistPathFile + playlistName with the stored dates, then
            // passes that same path to OnPlayListUpdate listeners.
            this.playListMaster.savePlayListName(this.playlistPathFile + this.playlistName,
                    this.GetPlayListXML(false), true);
            this.OnPlayListUpdate.Invoke(this.playlistPathFile + this.playlistName);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        public void UpdateThumbInPlaylist(string filePath, string fileName)
        {
            // Get the thumbnail for the new file.
            thumbObject.RequestThumbnail(filePath, fileName);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 
        /// </summary>
        public void SizeAndPositionAllElements()
        {

            SuspendLayout();
            // Size and position expand contract panel
            pnlExpOrContract.BackColor = ClipsPopup.PopVideoForm.ColorPopupBackGround;
            // The expand/contract strip spans the full height at the left edge. Resizing it and
            // pnlFrame fires their Resize handlers, which centre the button and lay out the inner
            // panels.
            Size pnlExpOrContractSize = new System.Drawing.Size(pnlExpOrContract.Width, Height);
            pnlExpOrContract.Size = pnlExpOrContractSize;
            pnlExpOrContract.Location = new Point(0, 0);

            // Size and position things in frame.
            pbTab.Location = new System.Drawing.Point(C_infoPanelSpacer - 1, C_infoPanelSpacer - 1);

            // For example, a 280-wide control with a 12-wide strip gives a 268-wide frame placed
            // at x = 12.
            pnlFrame.Size = new Size(Width - pnlExpOrContract.Width, Height);
            pnlFrame.Location = new Point(pnlExpOrContract.Right, 0);


            // Size, position and populate buttons appropriately
            wrapPlaylist();
            ResumeLayout();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// 
        /// </summary>
        private void updatePlayListStatus()
        {
            string currentFileName = string.Empty;
            string currentFilePath = string.Empty;
            // numElement is 1-based: the third of five elements raises ChangeToPlayListStatus with
            // 3 and 5. That event fires only when an element is active, while
            // OnUpdatePlayListStatus below always fires.
            int numElement = 0;
            int totalElements = ListItems.Count;
            PlayListElement PLE;
            
            // Loop to find which element is highlighted
            // get it's name, number of items and current number.
            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                PLE = (PlayListElement)ListItems[index];
                if (PLE.ActiveFile)
                {
                    numElement = index + 1;
                    currentFileName = PLE.FileName;
                    currentFilePath = PLE.FilePath;
                    ChangeToPlayListStatus(currentFilePath, currentFileName, numElement, totalElements);
                    break;
                }
            }

            OnUpdatePlayListStatus();

        }

        /// <summary>
        /// 
        /// </summary>
        protected void updateDisplay()
        {
            PlayListElement PLE;
            // Items flagged SavedPlayListItem count as existing and all others as new; the new
            // count is appended to the items text only when it is above zero.
            int newInstances = 0;
            int existingInstances = 0;
            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                PLE = (PlayListElement)ListItems[index];
                if (PLE.SavedPlayListItem)
                    existingInstances++;
                else
                    newInstances++;
            }

            // Playlist state shows the playlist's name and labels Clear as Close Playlist; History
            // shows New List with the total count and labels it Clear List.
            if (playlistState == PlaylistStateType.Playlist)
            {
                tbPlayListName.Text = playlistName;
                toolTip1.SetToolTip(this.tbPlayListName, this.tbPlayListName.Text.ToString());
                tbNewItems.Text = existingInstances.ToString() + " items";

                if (newInstances > 0)
                {
                    tbNewItems.Text += newInstances.ToString() + " new";
                }
                toolTip1.SetToolTip(this.bmClear, "Close Playlist");
            }
            else
            {
                tbPlayListName.Text = "New List";
                toolTip1.SetToolTip(this.tbPlayListName, this.tbPlayListName.Text.ToString());
                tbNewItems.Text = ListItems.Count.ToString() + " items";

                toolTip1.SetToolTip(this.bmClear, "Clear List");
            }

            // Change save all button images
            // only used from the history playlist
            if (playlistState == PlaylistStateType.Playlist)
            {
                loadButtonImages(bmSaveAll, pbSaveAll0.Image, pbSaveAll1.Image, pbSaveAll1.Image
                                 , pbSaveAll1.Image, pbSaveAll2.Image);

            }
            else if (playlistState == PlaylistStateType.History)
            {
                loadButtonImages(bmSaveAll, pbSaveAll0.Image, pbSaveAll1.Image, pbSaveAll1.Image
                                 , pbSaveAll1.Image, pbSaveAll2.Image);
            }

            // An empty list hides Save, disables Clear and returns early, so the visibility rules
            // below apply only to non-empty lists.
            if (ListItems.Count == 0)
            {
                bmSaveAll.Visible = false;
                bmClear.Enabled = false;
                return;
            }

            bmClear.Enabled = true;

            // Checked in order: a dirty History list shows Save, a Playlist with no new items
            // hides it, a Playlist with new items keeps Save as it is, and any other non-empty
            // History list shows it.
            if (dirtyPlaylist && playlistState != PlaylistStateType.Playlist)
            {
                bmSaveAll.Visible = true;
            }
            else if (playlistState == PlaylistStateType.Playlist && newInstances == 0)
            {
                bmSaveAll.Visible = false;
            }
            else if ((playlistState == PlaylistStateType.Playlist && newInstances > 0))
            {
                // Leave the save button as it is.
            }
            else if ((playlistState == PlaylistStateType.History ) &&
                     (ListItems.Count > 0))
            {
                bmSaveAll.Visible = true;
            }
            else
            {
                bmSaveAll.Visible = false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        protected void updateAllPlayListElements()
        {
            // Passes each element its current index and the total count, e.g. CheckLocation(0, 3)
            // for the first of three, so it must run after any reorder or removal.
            PlayListElement PLE;
            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                PLE = (PlayListElement)ListItems[index];
                PLE.Refresh();
                PLE.CheckLocation(index, ListItems.Count);

            }
        }

        /// <summary>
        /// Loop through all play list items and set them as saved.
        /// </summary>
        private void setAllPlaylistItemsAsSaved()
        {
            // Called after a History list is saved, so updateDisplay counts every item as existing
            // and later moves or deletions of these items mark the list dirty.
            PlayListElement PLE;
            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                PLE = (PlayListElement)ListItems[index];
                PLE.SavedPlayListItem = true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void wrapPlaylist()
        {
        }

        /// <summary>
        /// Loads the images of a bitmap button
        /// </summary>
        /// <param name="bmb">Bitmaped Button</param>
        /// <param name="img0">img 0</param>
        /// <param name="img1">img 1</param>
        /// <param name="img2">img 2</param>
        /// <param name="img3">img 3</param>
        /// <param name="img4">img 4</param>
        private void loadButtonImages(BitmapButton bmb
            , Image img0, Image img1, Image img2, Image img3, Image img4)

        {
            // Fills the same five slots as initializeCustomControls; slot 0 is also the image
            // passed to LoadButtonImage.
            bmb.LoadButtonImage(img0);
            bmb.ImageRollover[0] = img0;
            bmb.ImageRollover[1] = img1;
            bmb.ImageRollover[2] = img2;
            bmb.ImageRollover[3] = img3;
            bmb.ImageRollover[4] = img4;
        }


        /// <summary>
        /// Puts all the PlayListElements in the correct location
        /// always start at top of scrollPanel[0]
        /// </summary>
        protected void positionPlayListElements()
        {
            PlayListElement PLE = new PlayListElement();
            int pleLocTop = 0;

            // Default wrapping for buttons is horizontal so we need to set the
            // panel location back to left and top
            pnlInner.Left = 0;
            // The new element above serves only to read the default size. Height is element height
            // × count, e.g. 5 rows of 30 pixels give 150, and updateScrollBar derives its range
            // from this.
            pnlInner.Size = new Size(
                PLE.Width + C_infoPanelSpacer, PLE.Height * ListItems.Count);
            PLE.Dispose();

            // Loop through clips
            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                PLE = (PlayListElement)ListItems[index];
                // Rows are stacked with no gap and renumbered from 1 through Count, which keeps
                // the shown numbers in step after a move or deletion.
                PLE.Location = new Point(0, pleLocTop);
                pleLocTop += PLE.Height;
                PLE.Count = (index + 1).ToString();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected int getHighlightedIndexNumber()
        {
            // Returns the first index whose ActiveFile is set, or -1 when none is; stepping and
            // the file-length lookup rely on that -1.
            int ret = -1;
            PlayListElement PLE;
            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                PLE = (PlayListElement)ListItems[index];
                if (PLE.ActiveFile)
                {
                    ret = index;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="PLE"></param>
        /// <param name="UpOrDown"></param>
        protected void movePlayListElement(PlayListElement PLE,MovePlayListElementType UpOrDown)
        {
            // No longer a saved playlist,
            // make sure we save before closing or exiting
            if (PLE.SavedPlayListItem)
                this.dirtyPlaylist = true;

            // IndexOf gives -1 for an element not in the list: Up then does nothing because of the
            // index > 0 test, and Down rejects it with its own index >= 0 test.
            int index = this.ListItems.IndexOf(PLE);
            
            if (UpOrDown == MovePlayListElementType.Up)
            {
                if (index > 0)
                {
                    // Remove then insert one place earlier swaps the element with its neighbour:
                    // moving C up in [A,B,C] gives [A,C,B].
                    this.ListItems.RemoveAt(index);
                    this.ListItems.Insert(index - 1, PLE);
                }
            }
            else 
            {

                // Moving A down in [A,B,C] gives [B,A,C]; the last item cannot move down and stays
                // in place.
                if ((UpOrDown == MovePlayListElementType.Down) && (index < this.ListItems.Count - 1)  && ( index >= 0))
                {
                    this.ListItems.RemoveAt(index);
                    this.ListItems.Insert(index + 1, PLE);
                }
            }
            
            // Renumbers and repositions the controls to match the new order; the scroll range is
            // not recomputed, since the count is unchanged.
            positionPlayListElements();
            updateAllPlayListElements();
            updateDisplay();
        }

        /// <summary>
        /// 
        /// </summary>
        protected void updateScrollBar()
        {
            try
            {
                this.axScrollbarPlus1.Min = 0;

                // Max is how far pnlInner overflows pnlOuter: a 300-pixel list in a 112-pixel
                // window gives Max 188 and LargeChange 112. When the list is shorter, Max becomes
                // pnlOuter's height and LargeChange the list's height.
                int maxTemp = this.pnlInner.Height - this.pnlOuter.Height;
                if (maxTemp < 0)
                {
                    maxTemp = this.pnlOuter.Height;
                }
                this.axScrollbarPlus1.Max = maxTemp;


                if (this.pnlInner.Height >= this.pnlOuter.Height)
                {
                    this.axScrollbarPlus1.LargeChange = this.pnlOuter.Height;
                }
                else
                {
                    this.axScrollbarPlus1.LargeChange = this.pnlInner.Height;
                }

                this.axScrollbarPlus1.SmallChange = 10;

            }
            catch
            {
            }
        }

        /// <summary>
        /// 
        /// </summary>
        protected void movePlayListElementPanel()
        {
            // Scrolls by moving pnlInner up by the scrollbar value minus 5: a value of 0 puts it
            // at Top 5, and a value of 100 at Top -95.
            this.pnlInner.Top = -(this.axScrollbarPlus1.Value - 5);
        }

        /// <summary>
        /// 
        /// </summary>
        public void ClearList()
        {

            PlayListElement PLE;
            // Walks from the end so each removal does not shift the indexes still to be visited;
            // every element is disposed after it is removed.
            for (int index = ListItems.Count - 1; index >= 0; index--)
            {
                PLE = (PlayListElement)ListItems[index];
                ListItems.Remove(PLE);
                PLE.Dispose();
            }

            // Resets to an unnamed, clean History list; no saved playlist file is touched here.
            this.PlaylistState = PlaylistStateType.History;
            this.playlistName = string.Empty;
            this.playlistPathFile = string.Empty;
            this.dirtyPlaylist = false;
            this.activeSourceFile = string.Empty;

            updateAllPlayListElements();
            positionPlayListElements();
            updateDisplay();

            // Clear the display
            this.OnDeletePlayListItem(string.Empty);
            // OnDeletePlayListItem is raised once with an empty string rather than once per
            // removed file, and the status event follows it.
            this.OnUpdatePlayListStatus();
        }

        #endregion

        #region event handlers
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayList_Load(object sender, EventArgs e)
        {

            // updateDisplay later overwrites the Clear tooltip to match the current state.
            this.toolTip1.SetToolTip(this.bmClear, "Clear List");
            this.toolTip1.SetToolTip(this.bmSaveAll, "Save as Playlist");

            // Layout must come before updateScrollBar, which reads the panel heights that layout
            // sets.
            SizeAndPositionAllElements();
            updateScrollBar();
            updateDisplay();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="PLE"></param>
        /// <param name="e"></param>
        private void PLE_DeletePlayListElement(object PLE, System.EventArgs e)
        {
            // The sender must be in ListItems; the element is read back through its index before
            // anything is removed.
            PlayListElement deletedPLE = (PlayListElement)ListItems[ListItems.IndexOf(PLE)];

            // No longer a saved playlist,
            // make sure we save before closing or exiting
            if (deletedPLE.SavedPlayListItem)
            {
                this.dirtyPlaylist = true;
            }

            // Path and name are copied before Dispose so the outgoing event can still carry them.
            string filePath = deletedPLE.FilePath;
            string fileName = deletedPLE.FileName;
            deletedPLE.Dispose();
            ListItems.Remove(PLE);

            // Send event to listening player so that they can take appropriate action.
            OnDeletePlayListItem(filePath + fileName);

            positionPlayListElements();
            updateScrollBar();
            updateAllPlayListElements();
            updateDisplay();
            // As in PLE_MoveElement, this rewrite and the update event are limited to
            // Playlist state.
            if (this.playlistState == PlaylistStateType.Playlist)
            {
                this.playListMaster.savePlayListName(this.playlistPathFile + this.playlistName,
                        this.GetPlayListXML(false), true);
                this.OnPlayListUpdate.Invoke(this.playlistPathFile + this.playlistName);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="PLE"></param>
        /// <param name="e"></param>
        private void PLE_SelectPlayListElement(object PLE, System.EventArgs e)
        {

            // Sets ActiveFile on the matching element and clears it on all others; an object not
            // in the list gives -1 and clears them all. No event is raised here.
            int newSelection = ListItems.IndexOf(PLE);
            PlayListElement thisPLE;

            // Loop through and unhighlight any previous selections
            for (int index = 0; index <= ListItems.Count - 1; index++)
            {
                thisPLE = (PlayListElement)ListItems[index];
                if (index != newSelection) // Not this one?
                {
                    thisPLE.ActiveFile = false;
                }
                else // Ok, this is the one, highlight it.
                {
                    thisPLE.ActiveFile = true;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allButtons_Click(object sender, System.EventArgs e)
        {

            if (sender.Equals(bmSaveAll))
            {
                string fileName;


                this.frmCheckPlaylistName = new PlaylistNameFrm();
                // The dialog starts at the popup's left plus this control's left and shifts left
                // by any overflow past the screen containing (0, 0). On a 1920-wide screen, x 1700
                // with a 300-wide dialog gives remainingSpace -80 and x 1620.
                int locationX1 = PopVideoForm.Left + this.Left;

                int rightEdge = Screen.GetBounds(new Point(0, 0)).Width;
                int remainingSpace = rightEdge - (locationX1 + frmCheckPlaylistName.Width);

                // Don't fall off form, move left if necessary.
                if (remainingSpace < 0)
                {
                    locationX1 = locationX1 + remainingSpace;
                }
                frmCheckPlaylistName.Location = new Point(locationX1, PopVideoForm.Top + this.Top);


                // A History list is saved as a new playlist; the proposed name is shown with .clpl
                // removed, and nothing is written unless the dialog reports OK.
                if (this.PlaylistState == PlaylistStateType.History)
                {
                    // First get a suitable playlist name
                    this.frmCheckPlaylistName.NamePlaylist = this.playListMaster.CreatePlaylistName().Replace(".clpl", "");

                    this.frmCheckPlaylistName.ShowDialog();

                    if (this.frmCheckPlaylistName.OK)
                    {
                        this.playlistName = this.frmCheckPlaylistName.NamePlaylist;
                        this.playlistPathFile = this.frmCheckPlaylistName.PlaylistPathFile;
                        fileName = string.Empty;
                        // Dates are stamped now. If the master reports a non-empty file name
                        // through fileName, that name replaces the one typed in the dialog.
                        this.playListMaster.savePlaylistToDefaultLocation(this.playlistName, this.GetPlayListXML(true), true, ref fileName);

                        if (fileName != string.Empty)
                        {
                            this.playlistName = fileName;
                        }
                        // Named with its extension, as a loaded playlist is, so rewrites reach the file.
                        this.playlistName = this.playlistName + ".clpl";

                        this.OnNewPlayList.Invoke(this.playlistName);
                        this.dirtyPlaylist = false;
                        // Switching to Playlist and marking every item saved makes updateDisplay
                        // hide Save until new items are added.
                        this.PlaylistState = PlaylistStateType.Playlist;
                        this.setAllPlaylistItemsAsSaved();

                    }
                    // Disposed whether or not the user confirmed.
                    this.frmCheckPlaylistName.Dispose();
                }
                else if (this.PlaylistState == PlaylistStateType.Playlist)
                {
                    // Rewrite the playlist
                    this.playListMaster.savePlayListName(this.playlistPathFile + this.playlistName, this.GetPlayListXML(true), true);
                    // An existing playlist is rewritten in place at playlistPathFile +
                    // playlistName, after which the list counts as clean.
                    dirtyPlaylist = false;
                    this.frmCheckPlaylistName.Dispose();
                }

                // Refreshes Save's visibility for the new state; the return skips the other button
                // branches.
                updateDisplay();
                return;
            }
            else if (sender.Equals(bmExpOrContract))
            {
                // Toggling the playlist is left to the host through DoNewAction; this control does
                // not change its own size here.
                DoNewAction(ClipsPopup.PopVideoForm.ActionType.TogglePlaylist);
            }
            else if (sender.Equals(bmClear))
            {
                this.ClearList();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axScrollbarPlus1_Change(object sender, AxScrollbarPlusCtl.__ScrollbarPlus_ChangeEvent e)
        {
            // Both the change and scroll events move pnlInner, so clicks and drags on the
            // scrollbar both scroll the list.
            movePlayListElementPanel();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axScrollbarPlus1_Scroll(object sender, AxScrollbarPlusCtl.__ScrollbarPlus_ScrollEvent e)
        {
            movePlayListElementPanel();
        }

        /// <summary>
        /// OnNewPlayListItemChanged
        /// </summary>
        /// <param name="filePathName">NewItem</param>
        private void PLE_NewElementActivePlayerFile(string filePathName)
        {
            // Forwards the element's activation request to the host with its path and name;
            // highlighting is not changed here.
            NewActivePlayListItemSelected(filePathName);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="PLE"></param>
        /// <param name="UpOrDown"></param>
        private void PLE_MoveElement(PlayListElement PLE, PlayListElement.MoveMe UpOrDown)
        {
            // MoveMe values other than Down and Up are ignored.
            if (UpOrDown == PlayListElement.MoveMe.Down)
            {
                movePlayListElement(PLE, PlayList.MovePlayListElementType.Down);
            }
            else if (UpOrDown == PlayListElement.MoveMe.Up)
            {
                movePlayListElement(PLE, PlayList.MovePlayListElementType.Up);
            }

            // Only a saved playlist is rewritten and announced after a move; a History list
            // changes only in memory and, if a saved item moved, is marked dirty.
            if (this.playlistState == PlaylistStateType.Playlist)
            {
                this.playListMaster.savePlayListName(this.playlistPathFile + this.playlistName, this.GetPlayListXML(false), true);
                this.OnPlayListUpdate.Invoke(this.playlistPathFile + this.playlistName);
            }
        }

        private void PlayList_Resize(object sender, System.EventArgs e)
        {
            // Any resize redoes the full layout, which in turn triggers the panel Resize handlers.
            SizeAndPositionAllElements();
        }

        private void pnlInfo_Resize(object sender, EventArgs e)
        {
            // Stacks the name box above the item-count box with a 4-pixel inset; a 132-wide panel
            // gives both boxes a width of 124.
            int margin = 4;
            tbPlayListName.Location = new Point(margin, margin);
            tbPlayListName.Width = pnlInfo.Width - (margin * 2);

            tbNewItems.Location = new Point(tbPlayListName.Left, tbPlayListName.Bottom);
            tbNewItems.Width = tbPlayListName.Width;
        }

        private void pnlFrame_Resize(object sender, EventArgs e)
        {
            // Lays out top to bottom: tab, info panel, list window, then Clear and Save on one
            // row. With frame 176, tab 18, info 32 and Save 15, the list window gets 176 - 18 - 32
            // - 15 - 3 = 108.
            int panelWidth = pnlFrame.Width - (C_infoPanelSpacer - 1);
            int panelHeight = pnlFrame.Height - pbTab.Height;

            pnlInfo.Location = new Point(pbTab.Left + 1, pbTab.Bottom);
            pnlInfo.Size = new Size(panelWidth, pnlInfo.Height);
            pnlOuter.Size = new Size(panelWidth, panelHeight - pnlInfo.Height - bmSaveAll.Height - (C_infoPanelSpacer - 1));
            pnlOuter.Location = new Point(pnlInfo.Left, pnlInfo.Bottom);
            bmClear.Location = new Point(C_infoPanelSpacer - 1, pnlOuter.Bottom);
            bmSaveAll.Location = new Point(bmClear.Right + (C_infoPanelSpacer - 1), pnlOuter.Bottom);

            // The scrollbar overlays the right edge of pnlOuter and matches its height, rather
            // than sitting beside it.
            axScrollbarPlus1.Location = new Point(pnlOuter.Right - axScrollbarPlus1.Width, pnlOuter.Top);
            axScrollbarPlus1.Size = new Size (axScrollbarPlus1.Width, pnlOuter.Height);
        }

        private void pnlExpOrContract_Click(object sender, EventArgs e)
        {
            // The strip itself is clickable and raises the same toggle as its button.
            DoNewAction(ClipsPopup.PopVideoForm.ActionType.TogglePlaylist);
        }

        private void pnlInfo_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel rounded outline inset 2 pixels, with corner value 3; both gradient
            // colours are black, so the line is solid black.
            var Canvas = new ExtendedGraphics(e.Graphics);


            Color lineColor = Color.Black;
            using (Brush b = new LinearGradientBrush(this.ClientRectangle
                                              , lineColor, lineColor, 10.0f))
            using (Pen p = new Pen(b, 1))
            {
                Canvas.DrawRoundRectangle(p, 2, 2, pnlInfo.Width - 6, pnlInfo.Height - 6, 3);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlExpOrContract_Resize(object sender, System.EventArgs e)
        {
            PositionExpandContractButton();
        }

        /// <summary>
        /// 
        /// </summary>
        public void PositionExpandContractButton()
        {
            // Centres the button on the video panel's height: 300 with a 60-pixel button gives Y
            // 120, and 301 gives 120.5, which Convert.ToInt32 rounds to the even value 120.
            int locationY1 = Convert.ToInt32((this.heightVideoPanel - this.bmExpOrContract.Height) / 2.0);
            bmExpOrContract.Location = new Point(1, locationY1);
        }

        #endregion

        #region Animation
        /// <summary>
        /// 
        /// </summary>
        /// <param name="PLE"></param>
        public void MovePlayListItemIntoView(PlayListElement PLE)
        {
            // Sets the scrollbar so the element's top is at the top of the window, capped at Max:
            // an element at Top 240 with Max 188 sets 188, showing the end of the list.
            if (axScrollbarPlus1.Max > PLE.Top)
            {
                axScrollbarPlus1.Value = PLE.Top;   
            }
            else
            {
                axScrollbarPlus1.Value = axScrollbarPlus1.Max;
            }

            // Move it.
            this.movePlayListElementPanel();
            return;
        }
        private void timerPLEIntoView_Tick(object sender, System.EventArgs e)
        {
        }
        #endregion
    }
}
