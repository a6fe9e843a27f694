/*
 * The playlists manager pane of the main window. It shows one PLMItem per saved playlist (.clpl in
 * My Documents\Clips\Playlists), stacked top to bottom in an inner panel that the ActiveX
 * scrollbar moves, as ThumbViewerCtrl moves its lists. Each item keeps its playlist as XML and
 * edits it itself; this control loads the files into the items, saves an item's XML back to its
 * file when the item reports a change, drops deleted items, restacks on expand and collapse and
 * forwards folder requests. Playlists made or changed in a popup reach it through
 * UpdatePlayListDisplay and UpdateOnePlayList.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CYSADEX.Clips;
using Clip.CustomControls.Mini;

namespace Clip.CustomControls
{
	public class PlayListManagerCtrl : BaseCtrl
	{
		/// <summary>
		/// Order of the playlists; the main window casts GlobalValues.SAVEXML_PlayListLastSort (0,
		/// never read back from Config.xml) to it, so playlists sort by name.
		/// </summary>
		public enum SortStateType
		{
			Name = 0
		}

		/// <summary>
		/// Raised with a clip's folder when the user asks for it in any playlist.
		/// </summary>
		public event OnGoToSourceDirectoryHandler OnGoToSourceDirectory;

		private const string C_PlayListExtension = ".clpl";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel pnlOuter;
		private System.Windows.Forms.Panel pnlInner;
		private AxScrollbarPlusCtl.AxScrollbarPlus axScrollbarPlus1;
		private System.Windows.Forms.Timer timerScroll;
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// The PLMItems in display order; each item's Index is its place here.
		/// </summary>
		private ArrayList listPlayLists = new ArrayList();
		private PlayListMaster playListMaster = new PlayListMaster();
		private ThumbnailObj thumbObject = null;

		public PlayListManagerCtrl()
		{
			InitializeComponent();
			initializeCustomControls();
		}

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

		#region Initialization
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlOuter = new System.Windows.Forms.Panel();
			this.pnlInner = new System.Windows.Forms.Panel();
			this.axScrollbarPlus1 = new AxScrollbarPlusCtl.AxScrollbarPlus();
			this.timerScroll = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.axScrollbarPlus1)).BeginInit();
			this.pnlOuter.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.DimGray;
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(232, 233, 235);
			this.lblTitle.Location = new System.Drawing.Point(8, 4);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(200, 16);
			this.lblTitle.Text = "Playlists";
			// 
			// pnlOuter
			// 
			this.pnlOuter.BackColor = System.Drawing.Color.Black;
			this.pnlOuter.Controls.Add(this.pnlInner);
			this.pnlOuter.Location = new System.Drawing.Point(8, 24);
			this.pnlOuter.Name = "pnlOuter";
			this.pnlOuter.Size = new System.Drawing.Size(280, 200);
			this.pnlOuter.Resize += new System.EventHandler(this.pnlOuter_Resize);
			// 
			// pnlInner
			// 
			this.pnlInner.BackColor = System.Drawing.Color.Black;
			this.pnlInner.Location = new System.Drawing.Point(0, 0);
			this.pnlInner.Name = "pnlInner";
			this.pnlInner.Size = new System.Drawing.Size(280, 0);
			// 
			// axScrollbarPlus1
			// 
			this.axScrollbarPlus1.Location = new System.Drawing.Point(288, 24);
			this.axScrollbarPlus1.Name = "axScrollbarPlus1";
			this.axScrollbarPlus1.Size = new System.Drawing.Size(17, 200);
			this.axScrollbarPlus1.TabStop = false;
			this.axScrollbarPlus1.Change += new AxScrollbarPlusCtl.__ScrollbarPlus_ChangeEventHandler(this.axScrollbarPlus1_Change);
			this.axScrollbarPlus1.Scroll += new AxScrollbarPlusCtl.__ScrollbarPlus_ScrollEventHandler(this.axScrollbarPlus1_Scroll);
			// 
			// timerScroll
			// 
			this.timerScroll.Interval = 50;
			this.timerScroll.Tick += new System.EventHandler(this.timerScroll_Tick);
			// 
			// PlayListManagerCtrl
			// 
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.axScrollbarPlus1);
			this.Controls.Add(this.pnlOuter);
			this.Controls.SetChildIndex(this.pnlOuter, 0);
			this.Controls.SetChildIndex(this.axScrollbarPlus1, 0);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.Name = "PlayListManagerCtrl";
			this.Size = new System.Drawing.Size(320, 240);
			this.Resize += new System.EventHandler(this.PlayListManagerCtrl_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.PlayListManagerCtrl_Paint);
			((System.ComponentModel.ISupportInitialize)(this.axScrollbarPlus1)).EndInit();
			this.pnlOuter.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void initializeCustomControls()
		{
			SelectTabType = BaseCtrl.TabType.BasicEdge;
			this.axScrollbarPlus1.Min = 0;
			this.axScrollbarPlus1.Value = 0;
			this.axScrollbarPlus1.SmallChange = 20;
			this.axScrollbarPlus1.LargeChange = PLMItem.C_VideoListHeightCollapsed;
			this.axScrollbarPlus1.Visible = false;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The shared thumbnail object handed on to every playlist item and its clips.
		/// </summary>
		public ThumbnailObj ThumbObject
		{
			set {thumbObject = value;}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Drops any items shown and makes one PLMItem per .clpl file in the Playlists folder, in
		/// name order. A file that is not playlist XML is left out.
		/// </summary>
		public void LoadAllPlayLists(SortStateType sortType)
		{
			for (int i = this.listPlayLists.Count - 1; i >= 0; i--)
			{
				removePlayListItem((PLMItem)this.listPlayLists[i]);
			}

			string playListFolder = playListMaster.CheckForClipsSpecialFolder(ThumbnailObj.ClipsSpecialFolder.Playlists);
			string[] files = new string[0];
			try
			{
				files = Directory.GetFiles(playListFolder, "*" + C_PlayListExtension);
			}
			catch
			{
			}
			for (int i = 0; i <= files.Length - 1; i++)
			{
				createPlayListItem(playListFolder + extractFileName(files[i]));
			}
			sortAndArrange();
		}

		/// <summary>
		/// A playlist changed in a popup: the item showing that file reloads it, staying expanded
		/// if it was.
		/// </summary>
		public void UpdateOnePlayList(string filePathName)
		{
			PLMItem item = findPlayListItem(filePathName);
			if (item == null)
			{
				return;
			}
			string xml = readPlayListItemXML(item.FilePathNamePlayList);
			if (xml == null)
			{
				return;
			}
			bool wasExpanded = item.Expanded;
			item.LoadVideoItemsXmlDom(xml);
			item.PlayListName = extractFileName(item.FilePathNamePlayList);
			item.LoadPictureStripFromXML();
			if (wasExpanded)
			{
				item.Expanded = true;
			}
			item.LoadToolTips();
		}

		/// <summary>
		/// A playlist made in a popup: playListName is its file name; the file in the Playlists
		/// folder is added, or reloaded if shown. The popup sends the name in lower case, so the
		/// file is matched in any case.
		/// </summary>
		public void UpdatePlayListDisplay(string playListName)
		{
			string fileName = playListName;
			string playListFolder = playListMaster.CheckForClipsSpecialFolder(ThumbnailObj.ClipsSpecialFolder.Playlists);
			string filePathName = playListFolder + fileName;
			try
			{
				foreach (string file in Directory.GetFiles(playListFolder, "*" + C_PlayListExtension))
				{
					if (String.Compare(extractFileName(file), fileName, true) == 0)
					{
						filePathName = playListFolder + extractFileName(file);
					}
				}
			}
			catch
			{
			}
			if (findPlayListItem(filePathName) != null)
			{
				UpdateOnePlayList(filePathName);
				return;
			}
			if (createPlayListItem(filePathName) != null)
			{
				sortAndArrange();
			}
		}

		public void SetToolTips()
		{
			toolTip1.SetToolTip(this.lblTitle, "Playlists: drop clips from the folder view on a playlist");
			for (int i = 0; i <= this.listPlayLists.Count - 1; i++)
			{
				((PLMItem)this.listPlayLists[i]).LoadToolTips();
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Reads the file and fills a new item through its own members, appended to the list before
		/// its strip loads (strip thumbnails from the cache arrive at once and save by Index); null
		/// when the file cannot be read as a playlist.
		/// </summary>
		private PLMItem createPlayListItem(string filePathName)
		{
			string xml = readPlayListItemXML(filePathName);
			if (xml == null)
			{
				return null;
			}
			string fileName = extractFileName(filePathName);
			PLMItem item = new PLMItem();
			item.ClipMaster = this.ClipMaster;
			item.FileCache = this.FileCache;
			item.ThumbObject = this.thumbObject;
			item.OnExpandOrCollapsePlayList += new OnExpandOrCollapsePlayListEvent(this.item_OnExpandOrCollapsePlayList);
			item.OnVideoClipsUpdate += new OnVideoClipsUpdateEvent(this.item_OnVideoClipsUpdate);
			item.OnDeleteSinglePlayList += new OnDeleteSinglePlayListEvent(this.item_OnDeleteSinglePlayList);
			item.OnGoToSourceDirectory += new OnGoToSourceDirectoryHandler(this.item_OnGoToSourceDirectory);
			item.OnSelectTextBox += new OnSelectTextBoxEvent(this.item_OnSelectTextBox);
			item.Width = this.pnlInner.Width;
			item.Height = PLMItem.C_VideoListHeightCollapsed;
			item.LoadVideoItemsXmlDom(xml);
			item.PlayListName = fileName;
			item.FileNamePlayList = fileName;
			item.FilePathNamePlayList = filePathName;
			item.Index = this.listPlayLists.Count;
			this.listPlayLists.Add(item);
			this.pnlInner.Controls.Add(item);
			item.LoadPictureStripFromXML();
			item.LoadToolTips();
			return item;
		}

		/// <summary>
		/// The PlayListItem element of a .clpl file as XML text, which is the form PLMItem keeps;
		/// null if the file is missing or not playlist XML.
		/// </summary>
		private string readPlayListItemXML(string filePathName)
		{
			try
			{
				XmlDocument dom = new XmlDocument();
				dom.Load(filePathName);
				XmlNode node = dom.SelectSingleNode(PlayListMaster.cTag_PlayList + "/" + PlayListMaster.cTag_PlayListItem);
				if (node == null)
				{
					return null;
				}
				return node.OuterXml;
			}
			catch
			{
				return null;
			}
		}

		private PLMItem findPlayListItem(string filePathName)
		{
			string wanted = extractFileName(filePathName).ToLower();
			for (int i = 0; i <= this.listPlayLists.Count - 1; i++)
			{
				PLMItem item = (PLMItem)this.listPlayLists[i];
				if (extractFileName(item.FilePathNamePlayList).ToLower() == wanted)
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// The part after the last separator of either kind, since paths here are joined with \.
		/// </summary>
		private string extractFileName(string filePathName)
		{
			return filePathName.Substring(filePathName.LastIndexOfAny(new char[] {'\\', '/'}) + 1);
		}

		private void removePlayListItem(PLMItem item)
		{
			this.listPlayLists.Remove(item);
			this.pnlInner.Controls.Remove(item);
			item.Dispose();
		}

		/// <summary>
		/// Sorts by name (any case), then renumbers and restacks.
		/// </summary>
		private void sortAndArrange()
		{
			this.listPlayLists.Sort(new PlayListComparer());
			arrangePlayLists();
		}

		/// <summary>
		/// Renumbers the items, stacks them at their current heights and sets the scroll range.
		/// </summary>
		private void arrangePlayLists()
		{
			int top = 0;
			for (int i = 0; i <= this.listPlayLists.Count - 1; i++)
			{
				PLMItem item = (PLMItem)this.listPlayLists[i];
				item.Index = i;
				item.Location = new Point(0, top);
				item.Width = this.pnlInner.Width;
				top += item.Height;
			}
			this.pnlInner.Height = top;
			configScrollBar();
		}

		/// <summary>
		/// Max is the overflow in pixels; content that fits hides the bar and puts the list back
		/// at the top.
		/// </summary>
		private void configScrollBar()
		{
			int overflow = this.pnlInner.Height - this.pnlOuter.Height;
			if (overflow > 0)
			{
				this.axScrollbarPlus1.Max = overflow;
				if (this.axScrollbarPlus1.Value > overflow)
				{
					this.axScrollbarPlus1.Value = overflow;
				}
				this.axScrollbarPlus1.Visible = true;
			}
			else
			{
				this.axScrollbarPlus1.Value = 0;
				this.axScrollbarPlus1.Visible = false;
			}
			this.timerScroll.Enabled = true;
		}

		private void sizeAndPositionElements()
		{
			axSetUpEdges();
			int margin = Convert.ToInt32((Width - ContentArea_Width) / 2f);
			this.lblTitle.Location = new Point(ContentArea_Left + 2, ContentArea_Top + 2);
			this.pnlOuter.Location = new Point(ContentArea_Left, this.lblTitle.Bottom + 2);
			this.pnlOuter.Size = new Size(Math.Max(ContentArea_Width - this.axScrollbarPlus1.Width, 1),
				Math.Max(this.Height - this.pnlOuter.Top - margin, 1));
			this.axScrollbarPlus1.Location = new Point(this.pnlOuter.Right, this.pnlOuter.Top);
			this.axScrollbarPlus1.Size = new Size(this.axScrollbarPlus1.Width, this.pnlOuter.Height);
		}
		#endregion

		#region Event Handlers
		private void PlayListManagerCtrl_Resize(object sender, System.EventArgs e)
		{
			sizeAndPositionElements();
			arrangePlayLists();
		}

		private void pnlOuter_Resize(object sender, System.EventArgs e)
		{
			this.pnlInner.Width = this.pnlOuter.Width;
		}

		private void PlayListManagerCtrl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (memGraphics.CanDoubleBuffer())
			{
				using (SolidBrush backBrush = new SolidBrush(Color.FromArgb(232, 233, 235)))
				{
					memGraphics.g.FillRectangle(backBrush,
						e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
				}
				paintBasicEdge(memGraphics.g);
				memGraphics.Render(e.Graphics);
			}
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
		/// One-shot: applies the latest scroll value to the inner panel.
		/// </summary>
		private void timerScroll_Tick(object sender, System.EventArgs e)
		{
			this.pnlInner.Top = -this.axScrollbarPlus1.Value;
			this.timerScroll.Enabled = false;
		}

		private void item_OnExpandOrCollapsePlayList(int index, bool expand)
		{
			arrangePlayLists();
		}

		/// <summary>
		/// The item's playlist changed (clips added, moved or removed, or a new strip): its XML is
		/// written back to its file.
		/// </summary>
		private void item_OnVideoClipsUpdate(int theIndex)
		{
			if ((theIndex < 0) || (theIndex > this.listPlayLists.Count - 1))
			{
				return;
			}
			PLMItem item = (PLMItem)this.listPlayLists[theIndex];
			playListMaster.savePlayListName(item.FilePathNamePlayList, item.GetPlayListXML(), true);
		}

		private void item_OnDeleteSinglePlayList(PLMItem plmItem)
		{
			removePlayListItem(plmItem);
			arrangePlayLists();
		}

		private void item_OnGoToSourceDirectory(string folderPath)
		{
			if (OnGoToSourceDirectory != null)
			{
				OnGoToSourceDirectory(folderPath);
			}
		}

		/// <summary>
		/// Selecting one name box returns every other one to Display, which also ends (and saves)
		/// an edit left open there.
		/// </summary>
		private void item_OnSelectTextBox(int index, EditableTextBox.TextBoxStateType newState)
		{
			if (newState == EditableTextBox.TextBoxStateType.Display)
			{
				return;
			}
			for (int i = 0; i <= this.listPlayLists.Count - 1; i++)
			{
				if (i != index)
				{
					((PLMItem)this.listPlayLists[i]).TextBoxState = EditableTextBox.TextBoxStateType.Display;
				}
			}
		}
		#endregion

		/// <summary>
		/// File names in any case, A first (all lie in one folder, and a rename changes only
		/// FilePathNamePlayList).
		/// </summary>
		private class PlayListComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				PLMItem a = (PLMItem)x;
				PLMItem b = (PLMItem)y;
				return String.Compare(a.FilePathNamePlayList, b.FilePathNamePlayList, true);
			}
		}
	}
}
