/*
 * One clip tile inside an expanded playlist of the playlists manager. It shows the clip's
 * thumbnail and name and carries four small buttons: move back, move forward, go to the clip's
 * folder and remove. The owning PLMItem keeps the playlist order; the tile only reports the user's
 * wish through its events. The thumbnail is asked of the shared ThumbnailObj on a one-shot timer
 * and every arrival is matched on path plus name, as the folder view's tiles do.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYSADEX.Clips;
using FileInfo = CYSADEX.Clips.FileInfo;

namespace Clip.CustomControls.Mini
{
	public class PLMItemVideo : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Size of the tile; PLMItem takes it as the cell size of its grid.
		/// </summary>
		public const int C_Width = 80;
		public const int C_Height = 72;

		/// <summary>
		/// Raised with this tile; forward is true for the button that moves it one place on.
		/// </summary>
		public event OnMoveMeEventTwo OnMoveMeTwo;
		public event OnDeleteItemEvent OnDeleteItem;
		/// <summary>
		/// Raised with FilePath when the user asks for the clip's folder.
		/// </summary>
		public event OnGoToSourceDirectoryHandler OnGoToSourceDirectory;

		/// <summary>
		/// Path (ending in a separator) and name are kept apart and joined with no separator, as in
		/// the playlist XML.
		/// </summary>
		private string filePath = string.Empty;
		private string fileName = string.Empty;
		private double duration = 0.0;
		private int index = -1;
		private int totalCount = 0;
		private ClipMaster clipMaster = null;
		private ThumbnailObj thumbObject = null;
		private CYSADEX.ToolKit toolKit = new CYSADEX.ToolKit();

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pbThumb;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnForward;
		private System.Windows.Forms.Button btnFolder;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// One-shot: the first tick asks for the thumbnail and disables it, so tiles that are made
		/// and disposed at once (PLMItem.GetPlayListXML) never send a request.
		/// </summary>
		private System.Windows.Forms.Timer timerRequestThumb;

		public PLMItemVideo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Leaves the shared thumbnail object's event, so a disposed tile is no longer called.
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
			this.pbThumb = new System.Windows.Forms.PictureBox();
			this.lblName = new System.Windows.Forms.Label();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnForward = new System.Windows.Forms.Button();
			this.btnFolder = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.timerRequestThumb = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// pbThumb
			// 
			this.pbThumb.BackColor = System.Drawing.Color.Black;
			this.pbThumb.Location = new System.Drawing.Point(4, 2);
			this.pbThumb.Name = "pbThumb";
			this.pbThumb.Size = new System.Drawing.Size(72, 42);
			this.pbThumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbThumb.TabStop = false;
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblName.ForeColor = System.Drawing.Color.LightGray;
			this.lblName.Location = new System.Drawing.Point(2, 45);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(76, 12);
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnBack
			// 
			setUpButton(this.btnBack, "<", 4);
			// 
			// btnForward
			// 
			setUpButton(this.btnForward, ">", 22);
			// 
			// btnFolder
			// 
			setUpButton(this.btnFolder, "F", 42);
			// 
			// btnDelete
			// 
			setUpButton(this.btnDelete, "X", 60);
			// 
			// timerRequestThumb
			// 
			this.timerRequestThumb.Interval = 10;
			this.timerRequestThumb.Tick += new System.EventHandler(this.timerRequestThumb_Tick);
			// 
			// PLMItemVideo
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.pbThumb);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnForward);
			this.Controls.Add(this.btnFolder);
			this.Controls.Add(this.btnDelete);
			this.Name = "PLMItemVideo";
			this.Size = new System.Drawing.Size(PLMItemVideo.C_Width, PLMItemVideo.C_Height);
			this.ResumeLayout(false);
		}

		private void setUpButton(System.Windows.Forms.Button btn, string text, int left)
		{
			btn.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			btn.ForeColor = System.Drawing.Color.WhiteSmoke;
			btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btn.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btn.Location = new System.Drawing.Point(left, 58);
			btn.Size = new System.Drawing.Size(16, 13);
			btn.Text = text;
			btn.TabStop = false;
			btn.Click += new System.EventHandler(this.btn_Click);
		}

		#region Properties
		public ClipMaster ClipMaster
		{
			set {clipMaster = value;}
		}

		/// <summary>
		/// Each set subscribes to the shared object's arrivals once more, so set it once per tile.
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
		/// Place in the playlist, 0 first; PLMItem renumbers it on every arrangement.
		/// </summary>
		public int Index
		{
			get {return index;}
			set {index = value;}
		}

		public int TotalCount
		{
			get {return totalCount;}
			set {totalCount = value;}
		}

		public string FilePath
		{
			get {return filePath;}
			set {filePath = value;}
		}

		public string FileName
		{
			get {return fileName;}
			set
			{
				fileName = value;
				this.lblName.Text = fileName;
			}
		}
		#endregion

		/// <summary>
		/// Stores path and name and starts the one-shot request for the thumbnail.
		/// </summary>
		public void CheckAndLoadThumbnail(string filePath, string fileName)
		{
			this.FilePath = filePath;
			this.FileName = fileName;
			this.timerRequestThumb.Enabled = true;
		}

		public void LoadUpdateToolTipInfo()
		{
			string tip = this.fileName + "\n" + this.filePath;
			if (this.duration > 0)
			{
				tip += "\nDuration: " + toolKit.HourMinuteSecond(Convert.ToInt32(this.duration));
			}
			toolTip1.SetToolTip(this.pbThumb, tip);
			toolTip1.SetToolTip(this.lblName, tip);
			toolTip1.SetToolTip(this.btnBack, "Move back");
			toolTip1.SetToolTip(this.btnForward, "Move forward");
			toolTip1.SetToolTip(this.btnFolder, "Go to the clip's folder");
			toolTip1.SetToolTip(this.btnDelete, "Remove from playlist");
		}

		/// <summary>
		/// Hides the move buttons that lead nowhere: back on the first clip, forward on the last.
		/// In a single column the arrows point up and down, otherwise left and right.
		/// </summary>
		public void SetDirectionIndicators(int rows, int cols)
		{
			this.btnBack.Visible = (this.index > 0);
			this.btnForward.Visible = (this.index < this.totalCount - 1);
			if (cols == 1)
			{
				this.btnBack.Text = "^";
				this.btnForward.Text = "v";
			}
			else
			{
				this.btnBack.Text = "<";
				this.btnForward.Text = ">";
			}
		}

		/// <summary>
		/// The Item fragment PLMItem joins into its playlist XML: path, name and duration.
		/// </summary>
		public string getItemXMLDataNode()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("<" + PlayListMaster.cTag_Item + ">");
			sb.Append(toolKit.CreateNodeXML(PlayListMaster.cTag_FilePath, this.filePath));
			sb.Append(toolKit.CreateNodeXML(PlayListMaster.cTag_FileName, this.fileName));
			sb.Append(toolKit.CreateNodeXML(PlayListMaster.cTag_TagDuration, this.duration.ToString()));
			sb.Append("</" + PlayListMaster.cTag_Item + ">");
			return sb.ToString();
		}

		private void btn_Click(object sender, System.EventArgs e)
		{
			if (sender.Equals(this.btnBack))
			{
				if (OnMoveMeTwo != null) OnMoveMeTwo(this, false);
			}
			else if (sender.Equals(this.btnForward))
			{
				if (OnMoveMeTwo != null) OnMoveMeTwo(this, true);
			}
			else if (sender.Equals(this.btnFolder))
			{
				if (OnGoToSourceDirectory != null) OnGoToSourceDirectory(this.filePath);
			}
			else if (sender.Equals(this.btnDelete))
			{
				if (OnDeleteItem != null) OnDeleteItem(this);
			}
		}

		private void timerRequestThumb_Tick(object sender, System.EventArgs e)
		{
			this.timerRequestThumb.Enabled = false;
			if (thumbObject != null)
			{
				thumbObject.RequestThumbnail(this.filePath, this.fileName);
			}
		}

		/// <summary>
		/// Every tile on the shared object hears every arrival; only the one for this clip (path
		/// plus name, any case) is shown. 1x1 and 2x2 images mark a missing clip or a failed grab.
		/// </summary>
		private void thumbObject_OnReceivedImageFromThumbGen(FileInfo FI)
		{
			if ((this.filePath.ToLower() + this.fileName.ToLower()) != (FI.FilePath.ToLower() + FI.FileName.ToLower()))
			{
				return;
			}
			this.duration = FI.Duration;
			ThumbnailObj.ClipsCheckImageType CCIT = ThumbnailObj.ClipsCheckImageType.ImageOK;
			this.pbThumb.Image = thumbObject.ClipsCheckImage(FI.ThumbImage, this.pbThumb.Width, this.pbThumb.Height, ref CCIT);
			LoadUpdateToolTipInfo();
		}
	}
}
