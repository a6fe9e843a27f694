/*
 * Displays one playlist held as an XML string and lets the user edit it. The XML is the lasting
 * state: a PlayListItem root with Item children carrying FP and FN, plus the name, dates and a
 * base64 picture strip. The PLMItemVideo controls in listVideoItems exist only while the item is
 * expanded, and ExpandVideoItemList rebuilds them from the XML. Every edit (drop, move, delete)
 * changes listVideoItems, then updateAndSaveVideoItemsListXML serializes it back through
 * GetPlayListXML and regenerates the strip. Strip thumbnails are requested from the shared
 * ThumbnailObj and composed once all callbacks arrive, while renaming and deleting act directly on
 * the playlist file on disk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using Clip;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Clip.Components;
using CYSADEX.Clips;
using System.Threading;
using System.Security.AccessControl;
using System.Security.Policy;
using System.IO;
using CSharpFilters;
using System.Drawing.Drawing2D;
using FileInfo = CYSADEX.Clips.FileInfo;

namespace Clip.CustomControls.Mini
{
	public partial class PLMItem : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised with this item's Index and the new state on every set of Expanded, after the
		/// control has been resized.
		/// </summary>
		public event OnExpandOrCollapsePlayListEvent OnExpandOrCollapsePlayList;

		public event OnSelectTextBoxEvent OnSelectTextBox;

		/// <summary>
		/// Raised with Index after a drop adds a clip and again after a new picture strip has been
		/// composed.
		/// </summary>
		public event OnVideoClipsUpdateEvent OnVideoClipsUpdate;

		/// <summary>
		/// Raised with this control only once the playlist file no longer exists after a confirmed
		/// delete.
		/// </summary>
		public event OnDeleteSinglePlayListEvent OnDeleteSinglePlayList;

		/// <summary>
		/// Folder requests from every child PLMItemVideo are forwarded through this event
		/// unchanged.
		/// </summary>
		public event OnGoToSourceDirectoryHandler OnGoToSourceDirectory;

		/// <summary>
		/// Playlist XML without the outer PlayList wrapper, so PlayListItem is the root. Set it
		/// through XmlItemVideo so the Open button and empty hint follow it.
		/// </summary>
		string xmlItemVideo = string.Empty;

		CYSADEX.Clips.PlayListMaster playListMaster = new CYSADEX.Clips.PlayListMaster();
		string playListName = string.Empty;
		/// <summary>
		/// PLMItemVideo controls in playlist order. Filled only while expanded; otherwise empty
		/// except briefly inside GetPlayListXML.
		/// </summary>
		ArrayList listVideoItems = new ArrayList();
		bool expanded = false;
		/// <summary>
		/// Position of this playlist in the parent's list; -1 until Index is set. Passed out with
		/// the expand and update events.
		/// </summary>
		int index = -1;
		
		/// <summary>
		/// Grid shape last computed by arrangeInnerPanel; both are kept at least 1 there.
		/// </summary>
		int Rows = 1;
		int Cols = 1;

		// Controls
		const int C_InnerPanelLeftOffset = 10;
		/// <summary>
		/// Also used as the x offset of pbPictureStrip in the designer and as the cap on picture
		/// strip items in GenPictureStrip.
		/// </summary>
		const int C_InnerPanelRightOffset = 20;

		CYSADEX.CustomControls.BitmapButton bmbDelete = new CYSADEX.CustomControls.BitmapButton();
		CYSADEX.CustomControls.BitmapButton bmbOpen = new CYSADEX.CustomControls.BitmapButton();
		CYSADEX.CustomControls.BitmapButton bmbExpandOne = new CYSADEX.CustomControls.BitmapButton();

		private AxScrollbarPlusCtl.AxScrollbarPlus axScrollbarPlus1;
		/// <summary>
		/// Heights the whole control switches between in the Expanded setter.
		/// </summary>
		public const int C_VideoListHeightExpanded = 200;
		public const int C_VideoListHeightCollapsed = 56;
		private CYSADEX.ToolKit toolKit = new CYSADEX.ToolKit();
		private System.Windows.Forms.Panel pnlOuter;
		private System.Windows.Forms.Panel pnlInner;
		private System.Windows.Forms.Panel pnlControls;
		private System.Windows.Forms.Timer timerScroll;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblInfo;
		private EditableTextBox textBoxPlayListName = new EditableTextBox();
		/// <summary>
		/// Cell size of one clip in the grid; arrangeInnerPanel divides by its Width, so it must be
		/// nonzero before clips are arranged.
		/// </summary>
		private System.Drawing.Size IVSize;
		
		private string fileNamePlayList = string.Empty;
		private string filePathNamePlayList = string.Empty;
		private System.Windows.Forms.Timer timerOpenPopup;
		/// <summary>
		/// pb1 and pb2 are hidden image holders: the Expanded setter loads pb1's image into the
		/// expand button when collapsed and pb2's when expanded.
		/// </summary>
		private System.Windows.Forms.PictureBox pb1;
		private System.Windows.Forms.PictureBox pb2;
		private System.Windows.Forms.PictureBox pb3;
		private ThumbnailObj thumbObject;
		private System.Windows.Forms.PictureBox pbPop0;
		private System.Windows.Forms.PictureBox pbPop1;
		private System.Windows.Forms.PictureBox pbPop2;
		/// <summary>
		/// arrPictureStripItems holds a FileInfo per strip clip in order, picStripHashtable maps
		/// lowercased path plus name to its index there, and picStripCount counts thumbnails
		/// received; GenPictureStrip resets all three.
		/// </summary>
		private ArrayList arrPictureStripItems = new ArrayList();
		private Hashtable picStripHashtable = new Hashtable();
		private int picStripCount = 0; public FileCache FileCache;
		private System.Windows.Forms.Panel pnlPictureStrip;
		private System.Windows.Forms.PictureBox pbPictureStrip;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.PictureBox pbAttachedPopup2;
		private System.Windows.Forms.PictureBox pbAttachedPopup1;
		private System.Windows.Forms.PictureBox pbAttachedPopup0;
		private System.Windows.Forms.Label lblEmptyInfo;
		
		/// <summary>
		/// Date values carried through GetPlayListXML. Each is read from the stored XML only while
		/// still empty, so once set in memory it overrides the stored value.
		/// </summary>
		string xmlValLastAccessed = string.Empty;
		string xmlValLastEdited = string.Empty;
		string xmlValCreationDate = string.Empty;
		public ClipMaster clipMaster = null;

		public PLMItem()
		{
			InitializeComponent();
			initializeCustomControls();
			// Drops are accepted whether collapsed or expanded; PLMItem_DragEnter decides which
			// data is allowed.
			this.AllowDrop = true;
		}

		/// <summary>
		/// Disposing components also releases the timers and tooltip that InitializeComponent
		/// created with that container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (thumbObject != null)
				{
					thumbObject.OnReceivedImageFromThumbGen -= new OnReceivedImageFromThumbGenEvent(thumbObject_OnReceivedImageFromThumbGen);
				}
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PLMItem));
			this.axScrollbarPlus1 = new AxScrollbarPlusCtl.AxScrollbarPlus();
			this.pnlOuter = new System.Windows.Forms.Panel();
			this.pnlInner = new System.Windows.Forms.Panel();
			this.lblEmptyInfo = new System.Windows.Forms.Label();
			this.pnlPictureStrip = new System.Windows.Forms.Panel();
			this.pbPictureStrip = new System.Windows.Forms.PictureBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.pnlControls = new System.Windows.Forms.Panel();
			this.timerScroll = new System.Windows.Forms.Timer(this.components);
			this.timerOpenPopup = new System.Windows.Forms.Timer(this.components);
			this.pb1 = new System.Windows.Forms.PictureBox();
			this.pb2 = new System.Windows.Forms.PictureBox();
			this.pb3 = new System.Windows.Forms.PictureBox();
			this.pbPop0 = new System.Windows.Forms.PictureBox();
			this.pbPop1 = new System.Windows.Forms.PictureBox();
			this.pbPop2 = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pbAttachedPopup2 = new System.Windows.Forms.PictureBox();
			this.pbAttachedPopup1 = new System.Windows.Forms.PictureBox();
			this.pbAttachedPopup0 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.axScrollbarPlus1)).BeginInit();
			this.pnlOuter.SuspendLayout();
			this.pnlInner.SuspendLayout();
			this.pnlPictureStrip.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// axScrollbarPlus1
			// 
			this.axScrollbarPlus1.Location = new System.Drawing.Point(268, 52);
			this.axScrollbarPlus1.Name = "axScrollbarPlus1";
			this.axScrollbarPlus1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axScrollbarPlus1.OcxState")));
			this.axScrollbarPlus1.Size = new System.Drawing.Size(17, 136);
			this.axScrollbarPlus1.TabIndex = 3;
			this.axScrollbarPlus1.Visible = false;
			this.axScrollbarPlus1.Change += new AxScrollbarPlusCtl.__ScrollbarPlus_ChangeEventHandler(this.axScrollbarPlus1_Change);
			this.axScrollbarPlus1.Scroll += new AxScrollbarPlusCtl.__ScrollbarPlus_ScrollEventHandler(this.axScrollbarPlus1_Scroll);
			// 
			// pnlOuter
			// 
			this.pnlOuter.BackColor = System.Drawing.Color.Black;
			this.pnlOuter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlOuter.Controls.Add(this.pnlInner);
			this.pnlOuter.ForeColor = System.Drawing.Color.Black;
			this.pnlOuter.Location = new System.Drawing.Point(0, 52);
			this.pnlOuter.Name = "pnlOuter";
			this.pnlOuter.Size = new System.Drawing.Size(260, 124);
			this.pnlOuter.TabIndex = 2;
			this.pnlOuter.Visible = false;
			this.pnlOuter.Resize += new System.EventHandler(this.pnlOuter_Resize);
			// 
			// pnlInner
			// 
			this.pnlInner.BackColor = System.Drawing.Color.Black;
			this.pnlInner.Controls.Add(this.lblEmptyInfo);
			this.pnlInner.Location = new System.Drawing.Point(0, 0);
			this.pnlInner.Name = "pnlInner";
			this.pnlInner.Size = new System.Drawing.Size(240, 104);
			this.pnlInner.TabIndex = 0;
			this.pnlInner.Resize += new System.EventHandler(this.pnlInner_Resize);
			// 
			// lblEmptyInfo
			// 
			this.lblEmptyInfo.ForeColor = System.Drawing.Color.White;
			this.lblEmptyInfo.Location = new System.Drawing.Point(8, 30);
			this.lblEmptyInfo.Name = "lblEmptyInfo";
			this.lblEmptyInfo.Size = new System.Drawing.Size(198, 58);
			this.lblEmptyInfo.TabIndex = 0;
			this.lblEmptyInfo.Text = "Drag and Drop video thumbnails from below (View Folder) to create this playlist.";
			// 
			// pnlPictureStrip
			// 
			this.pnlPictureStrip.BackColor = System.Drawing.Color.Black;
			this.pnlPictureStrip.Controls.Add(this.pbPictureStrip);
			this.pnlPictureStrip.Controls.Add(this.lblInfo);
			this.pnlPictureStrip.Location = new System.Drawing.Point(8, 8);
			this.pnlPictureStrip.Name = "pnlPictureStrip";
			this.pnlPictureStrip.Size = new System.Drawing.Size(264, 24);
			this.pnlPictureStrip.TabIndex = 11;
			// 
			// pbPictureStrip
			// 
			this.pbPictureStrip.BackColor = System.Drawing.Color.Black;
			this.pbPictureStrip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPictureStrip.Location = new System.Drawing.Point(PLMItem.C_InnerPanelRightOffset, 0);
			this.pbPictureStrip.Name = "pbPictureStrip";
			this.pbPictureStrip.Size = new System.Drawing.Size(32, 32);
			this.pbPictureStrip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbPictureStrip.TabIndex = 0;
			this.pbPictureStrip.TabStop = false;
			this.pbPictureStrip.DoubleClick += new System.EventHandler(this.pbPictureStrip_DoubleClick);
			// 
			// lblInfo
			// 
			this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInfo.ForeColor = System.Drawing.Color.LightGray;
			this.lblInfo.Location = new System.Drawing.Point(174, 6);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(64, 14);
			this.lblInfo.TabIndex = 2;
			// 
			// pnlControls
			// 
			this.pnlControls.BackColor = System.Drawing.Color.Black;
			this.pnlControls.Controls.Add(this.pnlPictureStrip);
			this.pnlControls.Location = new System.Drawing.Point(4, 4);
			this.pnlControls.Name = "pnlControls";
			this.pnlControls.Size = new System.Drawing.Size(280, 40);
			this.pnlControls.TabIndex = 4;
			this.pnlControls.Resize += new System.EventHandler(this.pnlControls_Resize);
			// 
			// timerScroll
			// 
			this.timerScroll.Tick += new System.EventHandler(this.timerScroll_Tick);
			// 
			// timerOpenPopup
			// 
			this.timerOpenPopup.Tick += new System.EventHandler(this.timerOpenPopup_Tick);
			// 
			// pb1
			// 
			this.pb1.Image = ((System.Drawing.Image)(resources.GetObject("pb1.Image")));
			this.pb1.Location = new System.Drawing.Point(16, 196);
			this.pb1.Name = "pb1";
			this.pb1.Size = new System.Drawing.Size(14, 12);
			this.pb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pb1.TabIndex = 5;
			this.pb1.TabStop = false;
			this.pb1.Visible = false;
			// 
			// pb2
			// 
			this.pb2.Image = ((System.Drawing.Image)(resources.GetObject("pb2.Image")));
			this.pb2.Location = new System.Drawing.Point(36, 196);
			this.pb2.Name = "pb2";
			this.pb2.Size = new System.Drawing.Size(15, 12);
			this.pb2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pb2.TabIndex = 6;
			this.pb2.TabStop = false;
			this.pb2.Visible = false;
			// 
			// pb3
			// 
			this.pb3.Image = ((System.Drawing.Image)(resources.GetObject("pb3.Image")));
			this.pb3.Location = new System.Drawing.Point(148, 188);
			this.pb3.Name = "pb3";
			this.pb3.Size = new System.Drawing.Size(14, 14);
			this.pb3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pb3.TabIndex = 7;
			this.pb3.TabStop = false;
			this.pb3.Visible = false;
			// 
			// pbPop0
			// 
			this.pbPop0.Image = ((System.Drawing.Image)(resources.GetObject("pbPop0.Image")));
			this.pbPop0.Location = new System.Drawing.Point(172, 180);
			this.pbPop0.Name = "pbPop0";
			this.pbPop0.Size = new System.Drawing.Size(38, 22);
			this.pbPop0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbPop0.TabIndex = 8;
			this.pbPop0.TabStop = false;
			this.pbPop0.Visible = false;
			// 
			// pbPop1
			// 
			this.pbPop1.Image = ((System.Drawing.Image)(resources.GetObject("pbPop1.Image")));
			this.pbPop1.Location = new System.Drawing.Point(180, 188);
			this.pbPop1.Name = "pbPop1";
			this.pbPop1.Size = new System.Drawing.Size(38, 22);
			this.pbPop1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbPop1.TabIndex = 9;
			this.pbPop1.TabStop = false;
			this.pbPop1.Visible = false;
			// 
			// pbPop2
			// 
			this.pbPop2.Image = ((System.Drawing.Image)(resources.GetObject("pbPop2.Image")));
			this.pbPop2.Location = new System.Drawing.Point(188, 196);
			this.pbPop2.Name = "pbPop2";
			this.pbPop2.Size = new System.Drawing.Size(38, 22);
			this.pbPop2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbPop2.TabIndex = 10;
			this.pbPop2.TabStop = false;
			this.pbPop2.Visible = false;
			// 
			// pbAttachedPopup2
			// 
			this.pbAttachedPopup2.Image = ((System.Drawing.Image)(resources.GetObject("pbAttachedPopup2.Image")));
			this.pbAttachedPopup2.Location = new System.Drawing.Point(248, 200);
			this.pbAttachedPopup2.Name = "pbAttachedPopup2";
			this.pbAttachedPopup2.Size = new System.Drawing.Size(22, 22);
			this.pbAttachedPopup2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbAttachedPopup2.TabIndex = 13;
			this.pbAttachedPopup2.TabStop = false;
			this.pbAttachedPopup2.Visible = false;
			// 
			// pbAttachedPopup1
			// 
			this.pbAttachedPopup1.Image = ((System.Drawing.Image)(resources.GetObject("pbAttachedPopup1.Image")));
			this.pbAttachedPopup1.Location = new System.Drawing.Point(240, 196);
			this.pbAttachedPopup1.Name = "pbAttachedPopup1";
			this.pbAttachedPopup1.Size = new System.Drawing.Size(22, 22);
			this.pbAttachedPopup1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbAttachedPopup1.TabIndex = 12;
			this.pbAttachedPopup1.TabStop = false;
			this.pbAttachedPopup1.Visible = false;
			// 
			// pbAttachedPopup0
			// 
			this.pbAttachedPopup0.Image = ((System.Drawing.Image)(resources.GetObject("pbAttachedPopup0.Image")));
			this.pbAttachedPopup0.Location = new System.Drawing.Point(232, 192);
			this.pbAttachedPopup0.Name = "pbAttachedPopup0";
			this.pbAttachedPopup0.Size = new System.Drawing.Size(22, 22);
			this.pbAttachedPopup0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbAttachedPopup0.TabIndex = 11;
			this.pbAttachedPopup0.TabStop = false;
			this.pbAttachedPopup0.Visible = false;
			// 
			// PLMItem
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.pbAttachedPopup2);
			this.Controls.Add(this.pbAttachedPopup1);
			this.Controls.Add(this.pbAttachedPopup0);
			this.Controls.Add(this.pbPop2);
			this.Controls.Add(this.pbPop1);
			this.Controls.Add(this.pbPop0);
			this.Controls.Add(this.pb3);
			this.Controls.Add(this.pb2);
			this.Controls.Add(this.pb1);
			this.Controls.Add(this.pnlControls);
			this.Controls.Add(this.axScrollbarPlus1);
			this.Controls.Add(this.pnlOuter);
			this.Name = "PLMItem";
			this.Size = new System.Drawing.Size(288, 224);
			this.Resize += new System.EventHandler(this.PLMItem_Resize);
			this.Load += new System.EventHandler(this.PLMItem_Load);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.PLMItem_DragEnter);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.PLMItem_Paint);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.PLMItem_DragDrop);
			((System.ComponentModel.ISupportInitialize)(this.axScrollbarPlus1)).EndInit();
			this.pnlOuter.ResumeLayout(false);
			this.pnlInner.ResumeLayout(false);
			this.pnlPictureStrip.ResumeLayout(false);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The name box tooltip takes playListName as it is at call time, so it must be called
		/// again after a rename to stay current.
		/// </summary>
		public void LoadToolTips()
		{
			// Playlist Name text box
			toolTip1.SetToolTip(this.textBoxPlayListName, this.playListName);

			// Buttons
			toolTip1.SetToolTip(this.bmbOpen, "Open Playlist");
			toolTip1.SetToolTip(this.bmbDelete, "Delete");
		}

		/// <summary>
		/// Disposes any child controls before storing the new XML so the list and XML cannot
		/// disagree; returns false only if the XmlItemVideo setter throws.
		/// </summary>
		public bool LoadVideoItemsXmlDom(string xml)
		{
			bool returnBool = false;
			clearVideoList();
			try
			{
				this.XmlItemVideo = xml;
				returnBool = true;
			}
			catch
			{
				returnBool = false;
			}
			return returnBool;
		}
		
		/// <summary>
		/// Builds one PLMItemVideo per Item node in document order, wires its move, delete and
		/// folder events, and adds it to both listVideoItems and pnlInner. An empty XML string does
		/// nothing; other unparsable XML throws from LoadXml.
		/// </summary>
		public void ExpandVideoItemList()
		{
			if (this.XmlItemVideo == "")
				return;
			XmlDocument dom = new XmlDocument();
			dom.LoadXml(this.XmlItemVideo);
			Clip.CustomControls.Mini.PLMItemVideo itemVideo;
			XmlNode nodePlayListItems;
			XmlNodeList nodePlayListItemsList = 
				dom.SelectNodes("PlayListItem/Item");
			if (nodePlayListItemsList != null)
			{
				for (int i = 0; i <= nodePlayListItemsList.Count - 1; i++)
				{
					nodePlayListItems = nodePlayListItemsList[i];
					itemVideo = new Clip.CustomControls.Mini.PLMItemVideo();
					itemVideo.ClipMaster = this.clipMaster;
					itemVideo.ThumbObject = this.thumbObject;					
					itemVideo.Index = i;
					itemVideo.TotalCount = nodePlayListItemsList.Count;

					// A missing FP or FN node throws here and is ignored, so that control stays in
					// the list without a thumbnail.
					try
					{
						// Pass both file path and file name, because
						// it it a playlist, we want to play any instance of the 
						// file, not specifically the one that was thumbnail-ed
						itemVideo.CheckAndLoadThumbnail(nodePlayListItems.SelectSingleNode("FP").InnerText.ToString(), 
							nodePlayListItems.SelectSingleNode("FN").InnerText.ToString());
					}
					catch
					{
					}
					itemVideo.OnMoveMeTwo += new OnMoveMeEventTwo(OnMoveMe_Event);
					itemVideo.OnDeleteItem += new OnDeleteItemEvent(IV_OnDeleteItem);
					itemVideo.OnGoToSourceDirectory +=new OnGoToSourceDirectoryHandler(IV_OnGoToSourceDirectory);
					listVideoItems.Add(itemVideo);
					this.pnlInner.Controls.Add(itemVideo);
				}
			}

			
			// move panel above visible.
			pnlInner.Location = new System.Drawing.Point(0, 0);
			// pnlInner was moved back to the top just above, so the grid always starts unscrolled.
			arrangeInnerPanel();
			
			configScrollBar();
		}

		/// <summary>
		/// Rejects a clip whose path plus file name matches an existing one ignoring case,
		/// returning false; otherwise appends a control, persists the XML and rearranges the grid.
		/// </summary>
		public bool AddVideoItem(string filePath, string fileName)
		{
			PLMItemVideo IV;
			// Check for duplicate items
			for (int i = 0; i <= listVideoItems.Count - 1; i++)
			{
				IV = (PLMItemVideo) listVideoItems[i];
				if ((IV.FilePath.ToLower() + IV.FileName.ToLower()) == (filePath.ToLower() + fileName.ToLower()))
				{
					return false;
				} 
			}
			// Collapsed, the clips stand only in the stored XML, so they are checked there.
			if (!this.expanded && this.XmlItemVideo != "")
			{
				XmlDocument dom = new XmlDocument();
				dom.LoadXml(this.XmlItemVideo);
				foreach (XmlNode node in dom.SelectNodes("PlayListItem/Item"))
				{
					if ((node.SelectSingleNode("FP").InnerText + node.SelectSingleNode("FN").InnerText).ToLower() == (filePath + fileName).ToLower())
					{
						return false;
					}
				}
			}
			
			PLMItemVideo newIVs = new PLMItemVideo();
				newIVs.ClipMaster = this.clipMaster;
				newIVs.ThumbObject = this.thumbObject;
				newIVs.OnGoToSourceDirectory +=new OnGoToSourceDirectoryHandler(IV_OnGoToSourceDirectory);
			listVideoItems.Add(newIVs);
			this.pnlInner.Controls.Add(newIVs);
			// Zero-based position; Index and TotalCount of every clip are refreshed again in
			// arrangeInnerPanel.
			newIVs.Index = listVideoItems.Count - 1; //first element index would be 0
			newIVs.TotalCount = listVideoItems.Count;
			newIVs.FilePath = filePath;
			newIVs.FileName = fileName;
			
			newIVs.CheckAndLoadThumbnail(filePath, fileName);
				
			// delegate attachments
			newIVs.OnMoveMeTwo +=new OnMoveMeEventTwo(OnMoveMe_Event);
			newIVs.OnDeleteItem +=new OnDeleteItemEvent(IV_OnDeleteItem);

			newIVs.LoadUpdateToolTipInfo();
			// When collapsed, listVideoItems holds only this new control, and GetPlayListXML
			// appends the stored items after it before serializing. The new clip is thus written
			// first, and the list is emptied and disposed again.
			updateAndSaveVideoItemsListXML();
			arrangeInnerPanel();

			return true;
		}

		/// <summary>
		/// Counts Item nodes in the stored XML rather than listVideoItems, so it is right whether
		/// or not the item is expanded; 0 for an empty string.
		/// </summary>
		public int getCountOfPlayList()
		{
			int retValue = 0;
			XmlDocument dom = new XmlDocument();

			if (this.XmlItemVideo != "")
			{
				dom.LoadXml(this.XmlItemVideo);
				System.Xml.XmlNodeList nodePlayListItemsList = 
					dom.SelectNodes("PlayListItem/Item");
				if (nodePlayListItemsList != null)
				{
					retValue = nodePlayListItemsList.Count;
				}
			}
			return retValue;

		}

		/// <summary>
		/// Produces the full PlayList document: the Name from the text box, the three date values,
		/// one node per clip and the PS strip node.
		/// </summary>
		public string GetPlayListXML()
		{
			XmlDocument dom = new XmlDocument();
			System.Text.StringBuilder sbXML = new StringBuilder();
			XmlNode dateTimeXMLnode;
			if (this.XmlItemVideo.Trim() != String.Empty)
			{
				dom.LoadXml(this.XmlItemVideo);
				if (this.xmlValCreationDate == String.Empty)
				{
					try
					{
						// A missing node yields null, whose InnerText throws, leaving the value
						// empty.
						dateTimeXMLnode = dom.SelectSingleNode("PlayListItem/Creation");
						this.xmlValCreationDate = dateTimeXMLnode.InnerText.ToString();
					}
					catch
					{
						this.xmlValCreationDate = string.Empty;
					}
				}
				if (this.xmlValLastAccessed == String.Empty)
				{
					try
					{
						dateTimeXMLnode = dom.SelectSingleNode("PlayListItem/LastAccessed");
						this.xmlValLastAccessed = dateTimeXMLnode.InnerText.ToString();
					}
					catch
					{
						this.xmlValLastAccessed = string.Empty;
					}
				}
				if (this.xmlValLastEdited == String.Empty)
				{
					try
					{
						dateTimeXMLnode = dom.SelectSingleNode("PlayListItem/LastEdited");
						this.xmlValLastEdited = dateTimeXMLnode.InnerText.ToString();
					}
					catch
					{
						this.xmlValLastEdited = string.Empty;
					}
				}
			}

			sbXML.Append("<PlayList><PlayListItem>");

			sbXML.Append(ToolKit.CreateNodeXML("Name", this.textBoxPlayListName.DisplayText));
			sbXML.Append(ToolKit.CreateNodeXML("LastAccessed", this.xmlValLastAccessed));
			sbXML.Append(ToolKit.CreateNodeXML("LastEdited", this.xmlValLastEdited));
			sbXML.Append(ToolKit.CreateNodeXML("Creation", this.xmlValCreationDate));
			
			PLMItemVideo IVideo;
			
			// Collapsed: temporary controls are rebuilt from the XML so getItemXMLDataNode can
			// serialize them, and they are disposed again below. While expanded the controls
			// already are the list.
			if ((this.expanded == false) && this.XmlItemVideo != "")
			{
				XmlNodeList nodePlayListItemsList = dom.SelectNodes("PlayListItem/Item");
				XmlNode nodePlaylistItem;
				for (int i = 0; i <= nodePlayListItemsList.Count - 1; i++)
				{
					nodePlaylistItem = nodePlayListItemsList[i];
					IVideo = new PLMItemVideo();
					IVideo.ClipMaster = this.clipMaster;
					IVideo.ThumbObject = this.thumbObject;
					IVideo.Index = i;
					IVideo.TotalCount = nodePlayListItemsList.Count;

					try
					{
						IVideo.CheckAndLoadThumbnail(nodePlaylistItem.SelectSingleNode("FP").InnerText.ToString(), 
							nodePlaylistItem.SelectSingleNode("FN").InnerText.ToString());
					}
					catch
					{
					}
					IVideo.OnGoToSourceDirectory +=new OnGoToSourceDirectoryHandler(IV_OnGoToSourceDirectory);
					listVideoItems.Add(IVideo);
				}
			}

			for (int i= 0; i<= listVideoItems.Count - 1; i++)
			{
				IVideo = (PLMItemVideo)listVideoItems[i];
				sbXML.Append(IVideo.getItemXMLDataNode());
			}

			if ((this.expanded == false) && (listVideoItems.Count > 0))
			{
				clearVideoList();
			}
			
			sbXML.Append(this.getPictureStripNodeXML());
			sbXML.Append("</PlayListItem></PlayList>");
			return sbXML.ToString();
		}

		/// <summary>
		/// Every set re-evaluates the Open button and the empty hint.
		/// </summary>
		public string XmlItemVideo
		{
			get {return xmlItemVideo;}
			set	
			{
				xmlItemVideo = value;
				CheckToEnablePopupButtons();
			}
		}

		/// <summary>
		/// Each set adds another subscription to the thumbnail callback, so one ThumbnailObj should
		/// be assigned only once.
		/// </summary>
		public ThumbnailObj ThumbObject
		{
			set 
			{
				thumbObject = value;
				if (thumbObject != null)
				{
					thumbObject.OnReceivedImageFromThumbGen += new OnReceivedImageFromThumbGenEvent(thumbObject_OnReceivedImageFromThumbGen);
				}
			}
		}
	
		/// <summary>
		/// Expanding grows the control, rebuilds the clip controls from the XML and shows the grid.
		/// Collapsing shrinks it and disposes them, and the XML is left untouched either way.
		/// </summary>
		public bool Expanded
		{
			get {return expanded;}
			set
			{
				expanded = value;
				if (expanded)
				{
					base.Height = C_VideoListHeightExpanded;
					ExpandVideoItemList();
					this.axScrollbarPlus1.Visible = true;
					this.pnlOuter.Visible = true;
					OnExpandOrCollapsePlayList(this.index, true);
					this.AllowDrop = true;
					bmbExpandOne.LoadOneImageStandardButton(pb2.Image);
				}
				else
				{
					base.Height = C_VideoListHeightCollapsed;
					this.pnlInner.Height = 0;
					clearVideoList();
					this.axScrollbarPlus1.Visible = false;
					this.pnlOuter.Visible = false;
					bmbExpandOne.LoadOneImageStandardButton(pb1.Image);
					OnExpandOrCollapsePlayList(this.index, false);
					this.AllowDrop = true;
				}
			}
		}

		/// <summary>
		/// A plain substring test for "&lt;Item&gt;": any clip enables Open and hides the empty
		/// hint.
		/// </summary>
		public void CheckToEnablePopupButtons()
		{
			if (this.xmlItemVideo.IndexOf("<Item>") >= 0)
			{
				this.bmbOpen.Enabled = true;
				this.lblEmptyInfo.Visible = false;
			}
			else
			{
				this.bmbOpen.Enabled = false;
				this.lblEmptyInfo.Visible = true;
			}

		}


		/// <summary>
		/// Copied into the text box so its select events report this item's index.
		/// </summary>
		public int Index
		{
			get {return index;}
			set 
			{
				index = value;
				this.textBoxPlayListName.Index = this.index;
			}
		}

		/// <summary>
		/// The getter reads the text box, so an unsaved edit is returned. The setter strips every
		/// ".clpl" and recounts clips from XmlItemVideo, which should therefore be set first.
		/// </summary>
		public string PlayListName
		{
			get
			{
				playListName = this.textBoxPlayListName.DisplayText;
				return playListName;
			}
			set
			{
				playListName = value;
				playListName = playListName.Replace(".clpl","");
				updateInfoDisplay(); // Clip Count
				this.textBoxPlayListName.DisplayText = playListName;
			}
		}

		/// <summary>
		/// Created on first use if null.
		/// </summary>
		public CYSADEX.ToolKit ToolKit
		{
			get 
			{
				if (toolKit == null)
				{
					toolKit = new CYSADEX.ToolKit();
				}
				return toolKit;
			}
		}

		/// <summary>
		/// Records at most 21 clips (indices 0 to 20) with lowercased path and name, then asks
		/// thumbObject for each thumbnail. thumbObject_OnReceivedImageFromThumbGen draws the strip
		/// once every one has arrived. An XML with no items clears the strip image instead.
		/// </summary>
		public void GenPictureStrip()
		{
			this.pbPictureStrip.Location = new Point(0,0);
			XmlDocument dom = new XmlDocument();
			dom.LoadXml(this.XmlItemVideo);
			System.Xml.XmlNodeList nodeListItems = dom.SelectNodes("PlayListItem/Item");
			System.Xml.XmlNode node;
			string tFilePath = string.Empty;
			string tfileName = string.Empty;

			if ((nodeListItems != null) && (nodeListItems.Count == 0))
			{
				this.pbPictureStrip.Image = null;
				return;
			}
			
			try
			{
				this.picStripCount = 0;
				this.arrPictureStripItems.RemoveRange(0,arrPictureStripItems.Count);
				this.picStripHashtable.Clear();
				FileInfo fInfo;
				for (int i = 0; i <= nodeListItems.Count - 1; i++)
				{
					if (i > (PLMItem.C_InnerPanelRightOffset))
					{
						break;
					}
					node = nodeListItems[i];
					tFilePath = node.SelectSingleNode("FP").InnerText.ToString();
					tfileName = node.SelectSingleNode("FN").InnerText.ToString();
					fInfo = new FileInfo();
					fInfo.FilePath = tFilePath;
					fInfo.FileName = tfileName;
					arrPictureStripItems.Add(fInfo);
					// A repeated path plus name makes Hashtable.Add throw, and the catch then ends
					// the method before any thumbnail is requested.
					picStripHashtable.Add((tFilePath + tfileName).ToLower(), this.arrPictureStripItems.Count - 1);
				}
				
				for (int i = 0; i <= arrPictureStripItems.Count - 1; i++)
				{
					fInfo = (FileInfo)arrPictureStripItems[i];
					thumbObject.RequestThumbnail(fInfo.FilePath, fInfo.FileName);
				}
			}
			catch
			{
			}
		}
	
		/// <summary>
		/// Scales so the shorter side equals thumbMaxSize, keeping the aspect ratio, then sharpens.
		/// For example, 320x240 with 24 gives ratio 1.333 and 32x24, and 240x320 gives 24x32. On
		/// any drawing failure the source image is returned unscaled.
		/// </summary>
		public Image GetThumbHeightSizedImage(System.Drawing.Image oImageToThumbSize, int thumbMaxSize)
		{
			Size sizeImage;
			float ratioThumb = (float)oImageToThumbSize.Width / (float)oImageToThumbSize.Height;
			
			if (ratioThumb < 1.0F)
			{
				sizeImage = new Size(thumbMaxSize, Convert.ToInt32(thumbMaxSize / ratioThumb));
			}
			else if (ratioThumb > 1.0F)
			{
				sizeImage = new Size(Convert.ToInt32(thumbMaxSize * ratioThumb), thumbMaxSize);
			}
			else
			{
				sizeImage = new Size(thumbMaxSize,thumbMaxSize);
			}

			try
			{
				Image thumbImage = new Bitmap(sizeImage.Width, sizeImage.Height, oImageToThumbSize.PixelFormat);
				Graphics graphicsThumb = Graphics.FromImage(thumbImage);
				graphicsThumb.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				graphicsThumb.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				graphicsThumb.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				Rectangle rectangleThumb = new Rectangle(0,0, sizeImage.Width, sizeImage.Height);
				graphicsThumb.DrawImage(oImageToThumbSize, rectangleThumb);

				Bitmap thumbNail = new Bitmap(thumbImage);
				BitmapFilter.Sharpen(thumbNail, 11);
				return thumbNail;
			}
			catch
			{
				return oImageToThumbSize;
			}
		}

		/// <summary>
		/// Decodes base64 image data into the strip; bad data instead regenerates the strip and
		/// saves the XML.
		/// </summary>
		public void LoadPictureStripFromData(string data)
		{
			Bitmap image = null;
			try
			{
				using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(data)))
				using (Image streamImage = Image.FromStream(memoryStream))
				{
					image = new Bitmap(streamImage);
				}
				pbPictureStrip.Image = image;
			} 
			catch
			{
				GenPictureStrip();
				updateAndSaveVideoItemsListXML();
			}
		}

		/// <summary>
		/// Same as LoadPictureStripFromData, using the PS node of the stored XML; a missing PS node
		/// also takes the regenerate path.
		/// </summary>
		public void LoadPictureStripFromXML()
		{
			XmlDocument dom = new XmlDocument();
			dom.LoadXml(this.XmlItemVideo);
			XmlNode node = dom.SelectSingleNode("PlayListItem");
			Bitmap image = null;
			try
			{
				string data = node.SelectSingleNode("PS").InnerText.ToString();
				using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(data)))
				using (Image streamImage = Image.FromStream(memoryStream))
				{
					image = new Bitmap(streamImage);
				}
				pbPictureStrip.Image = image;
			}
			catch
			{
				GenPictureStrip();
				updateAndSaveVideoItemsListXML();
			}
			dom = null;
		}

		/// <summary>
		/// Encodes the shown strip as a base64 BMP inside a PS node; returns an empty string when
		/// no strip is shown, so the node is then omitted.
		/// </summary>
		private string getPictureStripNodeXML()
		{
			string mydata = null;						
			if (pbPictureStrip.Image != null)
			{
				Bitmap bitmap = new Bitmap(pbPictureStrip.Image);
				using (MemoryStream memoryStream = new MemoryStream())
				{
					bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
					mydata = Convert.ToBase64String(memoryStream.ToArray());
				}
				return "<PS>" + mydata + "</PS>";
			}
			return String.Empty;
		}

		/// <summary>
		/// Loads five rollover images. Every button routes to bmbButton_Click, which tells them
		/// apart by sender, and setUpButtonBasic below uses one image for all five states.
		/// </summary>
		private void setUpButtonCustom(CYSADEX.CustomControls.BitmapButton bmButton, 
			PictureBox PB0, PictureBox PB1, PictureBox PB2, 
			PictureBox PB3, PictureBox PB4)
		{
			bmButton.TabIndex = 0;
			bmButton.LoadButtonImage(PB0.Image);
			bmButton.ImageRollover[0] = PB0.Image;
			bmButton.ImageRollover[1] = PB1.Image;
			bmButton.ImageRollover[2] = PB2.Image;
			bmButton.ImageRollover[3] = PB3.Image;
			bmButton.ImageRollover[4] = PB4.Image;
			bmButton.Click += new EventHandler(bmbButton_Click);
			this.pnlControls.Controls.Add(bmButton);
			bmButton.BringToFront();
		}

		private void setUpButtonBasic(CYSADEX.CustomControls.BitmapButton bmButton, PictureBox PB0)
		{
			bmButton.TabIndex = 0;
			bmButton.LoadButtonImage(PB0.Image);
			bmButton.ImageRollover[0] = PB0.Image;
			bmButton.ImageRollover[1] = PB0.Image;
			bmButton.ImageRollover[2] = PB0.Image;
			bmButton.ImageRollover[3] = PB0.Image;
			bmButton.ImageRollover[4] = PB0.Image;
			bmButton.Click += new EventHandler(bmbButton_Click);
			this.pnlControls.Controls.Add(bmButton);
			bmButton.BringToFront();
		}

		private void updateInfoDisplay()
		{
			lblInfo.Text = getCountOfPlayList().ToString() + " video(s)";
		}

		/// <summary>
		/// Round-trips through GetPlayListXML and removes the PlayList wrapper so PlayListItem
		/// stays the root, which the PlayListItem/... XPath queries depend on.
		/// </summary>
		private void updateAndSaveVideoItemsListXML()
		{
			this.XmlItemVideo = this.GetPlayListXML().Replace("<PlayList>","").Replace("</PlayList>", "");
			GenPictureStrip();
		}

		/// <summary>
		/// pnlOuter is the control's width minus the scrollbar and both panel offsets, placed just
		/// under the Open button. The scrollbar sits on its right edge with the same height, and
		/// the strip is hidden while expanded.
		/// </summary>
		private void sizeAndPositonMainElements()
		{
			pnlControls.Size = new Size(this.Width, this.pnlControls.Height);
			pnlControls.Location = new Point(6, 6);
			
			if (expanded)
			{
				this.pnlOuter.Size = new Size(base.Width - axScrollbarPlus1.Width - PLMItem.C_InnerPanelLeftOffset - PLMItem.C_InnerPanelRightOffset, base.Height - pnlControls.Height - 4);
				this.pnlOuter.Location = new Point(pnlControls.Left + PLMItem.C_InnerPanelLeftOffset, this.bmbOpen.Bottom + pnlControls.Top  + 2);
				this.pnlOuter.BringToFront();
				axScrollbarPlus1.Size = new Size(axScrollbarPlus1.Width, pnlOuter.Height);
				axScrollbarPlus1.Location = new Point(this.pnlOuter.Right, pnlOuter.Top);
				axScrollbarPlus1.Visible = true;
				axScrollbarPlus1.BringToFront();

				pbPictureStrip.Visible = false;
			}
			else
			{
				pbPictureStrip.Visible = true;
			}
		}

		/// <summary>
		/// Text box width is Width minus twice the expand button's right edge, 12 pixels of
		/// spacing, and both button widths. For example, Width 288, right edge 20 and 24-pixel
		/// buttons give 188. The strip panel sits under the box at that width, Open is at the
		/// right, Delete is left of it and the count label is below Open.
		/// </summary>
		private void sizeAndPositionInControlPanel()
		{
			int spacingTo = 2;
			int spacingBtw = 2;
			int width = 0;

			// Width of the textBoxPlayListName
			pnlControls.Width = this.Width - 18;;

			// In top left corner:
			bmbExpandOne.Location = new Point(2, spacingTo);
			
			// Calc. the width of the textbox, by dividing the space
			// between bmbExpandOnd and bmbOpen, minus the spacings
			width = this.Width - (bmbExpandOne.Right * 2) 
				- (spacingBtw * 6) 
				- bmbDelete.Width 
				- bmbOpen.Width;

			// Set the width
			textBoxPlayListName.Size = new Size(width, 18); 
			textBoxPlayListName.Location = new Point(bmbExpandOne.Right + spacingTo + 6, 4);

			// PictureStrip -> Corner to Corner
			pbPictureStrip.Location = new Point(0,0);
			pnlPictureStrip.Location = new Point(textBoxPlayListName.Left, textBoxPlayListName.Bottom - 2);
			pnlPictureStrip.Width = width;

			bmbOpen.Location = new Point(this.Width - bmbOpen.Width - 18, spacingTo);

			// Clip Count Label, below bmbOpen
			lblInfo.Location = new Point(bmbOpen.Left, bmbOpen.Bottom);

			// Delete button (before clipCount label to allow overlapping method)
			bmbDelete.BringToFront();
			bmbDelete.Visible = true;
			bmbDelete.Location = new Point(bmbOpen.Left - bmbDelete.Width - spacingBtw, bmbOpen.Top + 2);
			
			// PlayListNameTextBox front (not under btns)
			textBoxPlayListName.BringToFront();


		}
		
		/// <summary>
		/// Needs a non-empty listVideoItems, so it does nothing while collapsed; the Open click
		/// expands first. clipMaster must be set.
		/// </summary>
		public void openPopup()
		{
			if (this.listVideoItems.Count == 0)
			{
				return;
			}
			clipMaster.PopUpControl.OpenVideoPopupWithPlaylist(this.filePathNamePlayList);
		}

		/// <summary>
		/// Lays clips out row by row. For example, pnlInner width 215 and IVSize width 80 give
		/// (215+25)/80 = 3 columns, and 7 clips give 7/3 = 2 rows plus 1 for the remainder, so 3
		/// rows with one clip in the last. An empty list only positions the empty hint.
		/// </summary>
		private void arrangeInnerPanel()
		{
			if (this.listVideoItems.Count == 0)
			{
				lblEmptyInfo.Width = this.pnlInner.Width - 16;
				lblEmptyInfo.Location = new Point(8, 35);
				return;
			}
			
			Cols = (this.pnlInner.Width + 25) / (this.IVSize.Width);
			
			if (Cols == 0) {Cols = 1;}
			Rows = this.listVideoItems.Count / Cols;
			if (Rows == 0) {Rows = 1;}
			if (((this.listVideoItems.Count % Cols)) > 0) {Rows += 1;}
			
			// Resize Panel to fit objects
			pnlInner.Height = this.IVSize.Height * Rows;
			// The Height just set raises pnlInner.Resize, which runs this method again; that
			// second pass sets the same height, so the chain ends there.
			configScrollBar();

			bool foundLast = false;
			int lastX = 0;
			int lastY = 0;
			int p = 0;

			if (this.listVideoItems.Count > 0)
			{
				PLMItemVideo IV;
				for (int r = 1; r <= Rows; r++)
				{
					for (int c = 1; c <= Cols; c++)
					{
						IV = (PLMItemVideo)listVideoItems[p];
						IV.Location = new Point(lastX, lastY);
						lastX += IVSize.Width; 
						IV.TotalCount = this.listVideoItems.Count;
						IV.Index = p;
						// Index, TotalCount and grid shape are refreshed on every arrangement so
						// each clip's direction indicators match its current place.
						IV.SetDirectionIndicators(Rows, Cols);
						p++;
						if (p == this.listVideoItems.Count)
						{						
							foundLast = true;
							break;
						}
					}
					lastX = 0;
					if (foundLast == true)
					{
						break;
					}
					lastY += this.IVSize.Height; 
				}
			}
			configScrollBar();
			updateInfoDisplay();
		}

		/// <summary>
		/// Max is the overflow plus 50; inner 300 and outer 150 give 200. When the grid fits, Max
		/// keeps its previous value.
		/// </summary>
		private void configScrollBar()
		{
			if (this.pnlInner.Height >= this.pnlOuter.Height)
			{
				this.axScrollbarPlus1.Max = this.pnlInner.Height - pnlOuter.Height + 50;
			}
		}

		/// <summary>
		/// Removes every child of pnlInner, then disposes the clip controls and empties the list.
		/// </summary>
		private void clearVideoList()
		{
			for(int i = pnlInner.Controls.Count - 1; i >= 0;i-- )
			{
				pnlInner.Controls.RemoveAt(i);
			}
			PLMItemVideo IV;
			for (int i=0; i <= listVideoItems.Count - 1; i++)
			{
				IV = (PLMItemVideo)listVideoItems[i];
				IV.Dispose();
			}

			if (listVideoItems.Count > 0)
			{
				listVideoItems.RemoveRange(0, listVideoItems.Count);
			}
		}

		private void bmbButton_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.bmbDelete))
			{
				if (MessageBox.Show(this, "Delete Play List " + this.PlayListName + "?",
					"Delete Play List", MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					// File errors are ignored here; success is judged solely by whether the file
					// still exists afterwards.
					try
					{
						System.IO.File.Delete(this.filePathNamePlayList);
					}
					catch
					{

					}
					if (!System.IO.File.Exists(this.filePathNamePlayList))
					{
						this.OnDeleteSinglePlayList(this);
					}
					else
					{
						MessageBox.Show("Unable to delete Play List.");
					}
				}
			}
			else if (sender.Equals(this.bmbOpen))
			{
				// Expanding first fills listVideoItems from the XML. The popup opens on the next
				// timerOpenPopup tick rather than inside this click, and LastAccessed is updated
				// in memory only.
				if (!Expanded)
				{
					this.Expanded = true;
				}
				// open popup player
				if (this.listVideoItems.Count > 0)
				{
					timerOpenPopup.Enabled = true;
					this.XmlValLastAccessed = DateTime.Now.ToString();
				}
				else
				{
					MessageBox.Show("No Items in the play list");
				}
			}
			else if (sender.Equals(this.bmbExpandOne))
			{
				if (expanded)
				{
					this.Expanded = false;
				}
				else
				{
					this.Expanded = true;
				}
				this.Invalidate();
			}
		}

		private void PLMItem_Resize(object sender, System.EventArgs e)
		{
			sizeAndPositonMainElements();
			this.Invalidate();
		}

		private void pnlOuter_Resize(object sender, System.EventArgs e)
		{
			// Changing the inner width raises pnlInner.Resize, which rearranges the grid for the
			// new column count.
			this.pnlInner.Width = pnlOuter.Width;
		}

		private void pnlInner_Resize(object sender, System.EventArgs e)
		{
			arrangeInnerPanel();
		}

		private void timerScroll_Tick(object sender, System.EventArgs e)
		{
			// Scroll and Change events only start this timer; the tick applies the latest Value
			// once and stops, so a burst of events moves pnlInner once. Value 120 puts Top at
			// -120.
			this.pnlInner.Top = - (axScrollbarPlus1.Value);
			this.timerScroll.Enabled = false;
		}

		private void axScrollbarPlus1_Change(object sender, AxScrollbarPlusCtl.__ScrollbarPlus_ChangeEvent e)
		{
			this.timerScroll.Enabled = true;
		}

		private void axScrollbarPlus1_Scroll(object sender, AxScrollbarPlusCtl.__ScrollbarPlus_ScrollEvent e)
		{
			this.timerScroll.Enabled = true;
		}

		/// <summary>
		/// Swaps the clip with its neighbour; moving the first clip back or the last forward is
		/// ignored. It then persists and rearranges, which renumbers each clip's Index.
		/// </summary>
		private void OnMoveMe_Event(PLMItemVideo IV, bool MoveForward)
		{
			int newSpot = -1;
			int currIndex = listVideoItems.IndexOf(IV);
			if (MoveForward)
			{	
				if (currIndex == (this.listVideoItems.Count - 1))
				{
					// Dont move
					return;
				}
				newSpot = currIndex + 1;
			}
			else
			{
				if (currIndex == 0)
				{
					// Dont move
					return;
				}
				newSpot = currIndex - 1;
			}
			listVideoItems.RemoveAt(currIndex);
			listVideoItems.Insert(newSpot, IV);
			updateAndSaveVideoItemsListXML();
			arrangeInnerPanel();
		}

		private void pnlControls_Resize(object sender, System.EventArgs e)
		{
			sizeAndPositionInControlPanel();
		}

		public string FileNamePlayList
		{
			get {return fileNamePlayList;}
			set {fileNamePlayList = value;}
		}

		public string FilePathNamePlayList
		{
			get {return filePathNamePlayList;}
			set {filePathNamePlayList = value;}
		}

		public ClipMaster ClipMaster
		{
			set {clipMaster = value;}
		}

		private void textBoxPlayListName_OnSelectTextBox(int theIndex, EditableTextBox.TextBoxStateType theNewState)
		{
			this.OnSelectTextBox(theIndex, theNewState);
		}

		/// <summary>
		/// Expects text shaped "path&lt;|&gt;name". For example, "C:\v\&lt;|&gt;a.avi" has the
		/// separator at 5, giving path "C:\v\" and a name of length 13-5-3 = 5, "a.avi". Without
		/// the separator both stay empty and are still passed to AddVideoItem.
		/// </summary>
		private void PLMItem_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string dropData = e.Data.GetData(DataFormats.Text).ToString();
			string tFileName = string.Empty;
			string tFilePath = string.Empty;
			int sepPos = dropData.IndexOf("<|>");
			if (sepPos > -1)
			{
				try
				{
					tFilePath = dropData.Substring(0, sepPos);
					tFileName = dropData.Substring(sepPos + 3, dropData.Length - sepPos -3);
				}
				catch 
				{
					tFilePath = string.Empty;
					tFileName = string.Empty;
				}
			}

			if (this.AddVideoItem(tFilePath, tFileName))
			{
				this.OnVideoClipsUpdate(this.Index);
			}
			else
			{
				MessageBox.Show("Already in playlist");
			}
			// open if closed.

			if (!this.expanded)
			{
				// Expanding after the add rebuilds the grid from the XML just saved.
				this.Expanded = true;
			}
		}

		private void PLMItem_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only string data gets the Copy effect; anything else leaves the effect unset, so the
			// drop is refused.
			if (e.Data.GetDataPresent(DataFormats.StringFormat))
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void IV_OnDeleteItem(PLMItemVideo IV)
		{
			// Removes and disposes the clip, then persists the XML and rearranges the remaining
			// clips.
			int currIndex = listVideoItems.IndexOf(IV);
			listVideoItems.RemoveAt(currIndex);
			IV.Dispose();
			updateAndSaveVideoItemsListXML();
			arrangeInnerPanel();
		}

		private void timerOpenPopup_Tick(object sender, System.EventArgs e)
		{
			this.openPopup();
			// Disabled after the first tick so each click opens the popup once.
			timerOpenPopup.Enabled = false;
		}

		private void PLMItem_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Both states draw the same rounded frame with a hatched pen; only the hatch colour
		/// differs, WhiteSmoke when expanded and Gray when collapsed.
		/// </summary>
		private void PLMItem_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Color gray;
			if (expanded)
			{
				gray = System.Drawing.Color.WhiteSmoke;
				Brush grayBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.SmallGrid, gray, System.Drawing.Color.FromArgb(66,66,66));
				Pen penGray = new Pen(grayBrush, 0);
				penGray.Width = 1;
				Clip.Components.ExtendedGraphics graphics = new Clip.Components.ExtendedGraphics(e.Graphics);
				graphics.DrawRoundRectangle(penGray, 3, 3, base.Width - 12, base.Height - 8, 3);
				penGray.Dispose();
				grayBrush.Dispose();
			}
			else
			{
				gray = Color.Gray;
				Brush grayBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.SmallGrid, gray, System.Drawing.Color.FromArgb(66,66,66));
				Pen penGray = new Pen(grayBrush, 0);
				penGray.Width = 1;
				Clip.Components.ExtendedGraphics graphics = new Clip.Components.ExtendedGraphics(e.Graphics);
				graphics.DrawRoundRectangle(penGray, 3, 3, base.Width - 12, base.Height - 8, 3);
				penGray.Dispose();
				grayBrush.Dispose();
			}
		}

		/// <summary>
		/// Finds the strip slot by lowercased path plus name and ignores files not in the strip.
		/// When received thumbnails reach the slot count, each is scaled to the strip height and
		/// drawn left to right into one bitmap. The panel is then widened to fit and
		/// OnVideoClipsUpdate is raised.
		/// </summary>
		private void thumbObject_OnReceivedImageFromThumbGen(FileInfo FileInfo)
		{
			FileInfo fInfo;
			object o = picStripHashtable[FileInfo.FilePath.ToLower() + FileInfo.FileName.ToLower()];
			if (o != null)
			{
				int n = (int) o;
				fInfo = (FileInfo)arrPictureStripItems[n];

				// A clip is counted once, though its tile may ask for the same thumbnail again.
				if (fInfo.ThumbImage == null)
				{
					this.picStripCount += 1;
				}
				fInfo.ThumbImage = FileInfo.ThumbImage;
				fInfo.Duration = FileInfo.Duration;

				// See if we are done (all the images)
				if (this.picStripCount == this.arrPictureStripItems.Count)
				{
					ArrayList arrayListPics = new ArrayList();
					Image image;
					Rectangle imgDestRect;
					int picWidthTotal = 0;
					int destXPos = 0;

					for (int i = 0 ; i <= arrPictureStripItems.Count - 1; i++)
					{
						fInfo = (FileInfo)arrPictureStripItems[i];							
						if ((fInfo.ThumbImage.Width != 2) && (fInfo.ThumbImage.Width != 1))
						{
							image = this.GetThumbHeightSizedImage(fInfo.ThumbImage, pnlPictureStrip.Height);
							picWidthTotal += image.Width;
							arrayListPics.Add(image);
						}
					}
					// Width is the sum of the scaled widths; thumbnails 32 and 24 wide give a
					// 56-pixel bitmap.
					Bitmap bitmapOut = new Bitmap(Math.Max(picWidthTotal, 1), pnlPictureStrip.Height);
					Graphics gBitmapOut = Graphics.FromImage(bitmapOut);

					for (int i = 0 ; i <= arrayListPics.Count - 1; i++)
					{
						image = (Image)arrayListPics[i];
						imgDestRect = new Rectangle(new Point(destXPos,0),
							new Size(image.Width, image.Height));
						gBitmapOut.DrawImage(image, imgDestRect);
						destXPos += image.Width;
					}
					pnlPictureStrip.Width = bitmapOut.Width;
					this.pbPictureStrip.Image = bitmapOut;
					gBitmapOut.Dispose();
					this.OnVideoClipsUpdate(this.Index);
				}
			}
		}

		private void IV_OnGoToSourceDirectory(string folderPath)
		{
			OnGoToSourceDirectory(folderPath);
		}

		private void pbPictureStrip_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking the strip requests all thumbnails again and redraws it.
			this.GenPictureStrip();
		}

		public string XmlValLastAccessed
		{
			get { return xmlValLastAccessed;}
			set {xmlValLastAccessed = value;}
		}

		public string XmlValLastEdited
		{
			get { return xmlValLastEdited;}
			set {xmlValLastEdited = value;}
		}

		public string XmlValCreationDate
		{
			get { return xmlValCreationDate;}
			set	{xmlValCreationDate = value;}
		}

		public EditableTextBox.TextBoxStateType TextBoxState
		{
			get {return textBoxPlayListName.TextBoxState;}
			set {this.textBoxPlayListName.TextBoxState = value;}
		}

		public EditableTextBox TextBoxPlayListName
		{
			get {return textBoxPlayListName;}
			set {textBoxPlayListName = value;}
		}

		/// <summary>
		/// An empty name restores the old one, and an identical name does nothing. A different
		/// name, or one differing only in case, deletes the old file (errors ignored) before saving
		/// under the new name.
		/// </summary>
		private void textBoxPlayListName_OnSaveEdit(string playListFileName, string oldFileName)
		{
			bool deleteOldFile = false;
			if (playListFileName.Trim() == string.Empty)
			{
				this.textBoxPlayListName.DisplayText = oldFileName;
				return;
			}
			if (oldFileName.ToLower() == playListFileName.ToLower())
			{
				if (oldFileName != playListFileName)
				{
					deleteOldFile = true;
				}
				else
				{
					return;
				}
			}
			else
			{
				deleteOldFile = true;
			}
			if (deleteOldFile)
			{
				try
				{
					System.IO.File.Delete(this.filePathNamePlayList);
				}
				catch
				{

				}
			}
			// The playlist is saved in the Playlists folder under its new name; the folder keeps its
			// case, since file names are case-sensitive under Mono.
			filePathNamePlayList = this.playListMaster.CheckForClipsSpecialFolder(ThumbnailObj.ClipsSpecialFolder.Playlists) + playListFileName + ".clpl";
			this.PlayListName = playListFileName;
			string nextFreeFileName = string.Empty;
			// savePlaylistToDefaultLocation reports the name it actually used in nextFreeFileName;
			// if that differs ignoring case, the path, name and text box all switch to it.
			this.playListMaster.savePlaylistToDefaultLocation(this.PlayListName, this.GetPlayListXML(), true, ref nextFreeFileName);
			if (playListFileName.ToLower() != nextFreeFileName.ToLower())
			{
				filePathNamePlayList = this.playListMaster.CheckForClipsSpecialFolder(ThumbnailObj.ClipsSpecialFolder.Playlists) + nextFreeFileName + ".clpl";
				this.PlayListName = nextFreeFileName;
				this.textBoxPlayListName.DisplayText = nextFreeFileName;
			}
		}
	}
}
