/*
 * Builds and lays out a panel of child item controls for the current folder, taken from
 * clipMaster.GlobalValues. In VideoThumbs view it shows a grid of video thumbnails; in
 * FileFolderItems view it shows a single column of subfolders and non-video files.
 * LoadVideoThumbViewer clears the panel, creates the items into listDisplayObjs, restores the
 * saved sort, writes the count text and calls arrangeInnerPanel, which places items in the order
 * stored in SortFilter. A one-shot timer then starts thumbnail loading, and one shared
 * AxltmmPlayCtrl is laid over whichever thumbnail is playing in place. Item events are forwarded
 * to this control's own events, and clipMaster, ThumbObject and FileCache must be set before
 * loading.
 */
namespace Clip.CustomControls   
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Text;
	using AxLTMMLib;
	using CYSADEX.Components.IconHelper;
	using System.Xml;
	
	public class  ListFolderItemsCtrl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private Clip.CustomControls.Mini.FolderSectionInfoBar SectionInfoBar = new Clip.CustomControls.Mini.FolderSectionInfoBar();
		public Clip.Components.FileCache FileCache;
		/// <summary>
		/// Item controls in the order they were built; hashTable values and the numbers in
		/// SortFilter are indexes into this list, so it must not be reordered between loading and
		/// layout.
		/// </summary>
		private System.Collections.ArrayList listDisplayObjs = new System.Collections.ArrayList();
		/// <summary>
		/// Reassigned for each folder or file row that is built, so it only ever holds the last
		/// one.
		/// </summary>
		private ListFileItemCtrl fileFolderItem = new ListFileItemCtrl();
		private int folderCount = 0;
		private int filesCount = 0;

		
		/// <summary>
		/// Starts as size ascending, but LoadVideoThumbViewer replaces it through CreateSortFilter
		/// whenever thumbnails exist.
		/// </summary>
		private Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType sortOrder = Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.SizeAsc;
		private CYSADEX.Clips.ThumbnailObj thumbObject;
		/// <summary>
		/// Never shown; only its Width and Height are read, as the size of every thumbnail cell in
		/// the layout.
		/// </summary>
		private ListVideoThumbItemCtrl videoThumb = new ListVideoThumbItemCtrl();
		/// <summary>
		/// One pipe-separated list of item indexes per sort type, indexed by the sort type's
		/// integer value, giving eight slots; only the slot for the active sort is rebuilt.
		/// </summary>
		public string[] SortFilter = new string[] {"", "", "", "", "", "", "", ""};
		/// <summary>
		/// Maps lowercased file path plus file name to the item's index in listDisplayObjs, and is
		/// filled only for video thumbnails.
		/// </summary>
		private System.Collections.Hashtable hashTable = new System.Collections.Hashtable();
		/// <summary>
		/// Grid size from axCalculateRowsAndCols, recomputed on every layout.
		/// </summary>
		private int Rows;
		private int Cols;
		/// <summary>
		/// Created on the first play request and shared by all thumbnails; ClearAll disposes it and
		/// sets it to null.
		/// </summary>
		private AxLTMMLib.AxltmmPlayCtrl vPlayer;
		/// <summary>
		/// The thumbnail the player was last placed over; it is not cleared when the player is
		/// disposed.
		/// </summary>
		private Clip.CustomControls.ListVideoThumbItemCtrl VTRef;
		private ClipMaster clipMaster = null;
		/// <summary>
		/// Set false whenever a new file is given to the player, so the first state-1 report after
		/// that is ignored and a later one marks the item inactive.
		/// </summary>
		private bool playerLoaded = false;

		public ListFolderItemsCtrl.ViewType view = ListFolderItemsCtrl.ViewType.VideoThumbs;
		
		public ListFolderItemsCtrl() 
		{
			InitializeComponent();	
			Clip.CustomControls.Mini.FolderSectionInfoBar theControl = SectionInfoBar; 
			// The info bar's sort and expand events drive re-sorting and re-layout here, so they
			// are wired once for the life of the control.
			theControl.DoSort +=  new Clip.CustomControls.Mini.OnSortActionEvent(InfoBar_DoSort);
			theControl.OnExpandClick += new Clip.CustomControls.Mini.OnExpandClickEvent(InfoBar_OnExpandClick);
			
		}
		
		
		
		public enum SortOrderType
		{
			Name = 0,		
			Size = 1,
			Type = 2,
			ModifiedDate = 3
		}
		
		public enum ViewType
		{
			VideoThumbs = 0,
			FileFolderItems = 1,
			Images = 2
		}

		/// <summary>
		/// Items copy this invocation list when they are built, so checked-change handlers must be
		/// attached before LoadVideoThumbViewer, and handlers added later are not reached by
		/// existing items.
		/// </summary>
		private OnCheckedStateChange checkedStateChange;

		public event OnCheckedStateChange OnCheckedChange 
		{
			add
			{
				lock (this)
				{
					checkedStateChange += value;
				}
			}
			remove
			{
				lock (this)
				{
					checkedStateChange -= value;
				}
			}

		}

		private OnFolderDoubleClickEvent folderDoubleClick;
		public event OnFolderDoubleClickEvent OnFolderDoubleClick
		{
			add
			{
				lock (this)
				{
					folderDoubleClick += value;
				}
			}
			remove
			{
				lock (this)
				{
					folderDoubleClick -= value;
				}
			}

		}

		/// <summary>
		/// Invoked directly after every expand or collapse with no null check, so at least one
		/// subscriber is expected.
		/// </summary>
		private OnExpandContractEvent expandContract;
		public event OnExpandContractEvent OnExpandContract
		{
			add
			{
				lock (this)
				{
					expandContract += value;
				}
			}
			remove
			{
				lock (this)
				{
					expandContract -= value;
				}
			}

		}

		/// <summary>
		/// Forwarded from each thumbnail's text box event with no null check, so a subscriber is
		/// expected.
		/// </summary>
		private OnSelectThumbTextBoxEvent selectThumbTextBox;
		public event OnSelectThumbTextBoxEvent OnSelectThumbTextBox
		{
			add
			{
				lock (this)
				{
					selectThumbTextBox += value;
				}
			}
			remove
			{
				lock (this)
				{
					selectThumbTextBox -= value;
				}
			}

		}

		
		public ClipMaster ClipMaster 
		{
			set
			{
				clipMaster = value;
			}
		}


		public CYSADEX.Clips.ThumbnailObj ThumbObject
		{
			set
			{
				thumbObject = value;
			}
		}

		public ListFolderItemsCtrl.ViewType View
		{
			get
			{
				return this.view;
			}
			set
			{
				// The explorer-style list uses the info bar in its bar-only form; changing the
				// view does not rebuild the items until LoadVideoThumbViewer runs again.
				view = value;
				if(view == ListFolderItemsCtrl.ViewType.FileFolderItems)
				{
					SectionInfoBar.BarOnly = true;
				}
				else
				{
					SectionInfoBar.BarOnly = false;
				}
				SectionInfoBar.ViewType = this.View;
			}

		}


		
		

		/// <summary>
		/// Stored on the info bar rather than here, so the bar and arrangeInnerPanel always read
		/// the same value.
		/// </summary>
		public bool Expanded
		{
			get
			{
				return SectionInfoBar.Expanded;
			}
			set
			{
				SectionInfoBar.Expanded = value;
			}
		}

		private System.Windows.Forms.ToolTip toolTip1;
		public CYSADEX.ToolKit toolKit = new CYSADEX.ToolKit();
		private System.Windows.Forms.Label lblNoClips;
		private System.Windows.Forms.Panel pnlExpandInfo;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.Label label1;
		

		public System.Windows.Forms.ToolTip ToolTip1
		{
			get
			{
				return toolTip1;
			}
			set
			{
				toolTip1 = value;
			}

		}

		public int FolderCount
		{
			get
			{
				return this.folderCount;
			}
		}

		public int FilesCount
		{
			get
			{
				return this.filesCount;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private System.Windows.Forms.Timer timerLoadVideoThumbs;
		
		
		

		
		

		

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ListFolderItemsCtrl));
			this.lblNoClips = new System.Windows.Forms.Label();
			this.timerLoadVideoThumbs = new System.Windows.Forms.Timer(this.components);
			this.pnlExpandInfo = new System.Windows.Forms.Panel();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlExpandInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblNoClips
			// 
			this.lblNoClips.Font=new System.Drawing.Font("Arial",9.75F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
			this.lblNoClips.ForeColor=System.Drawing.Color.DimGray;
			this.lblNoClips.Location=new System.Drawing.Point(104,40);
			this.lblNoClips.Name="lblNoClips";
			this.lblNoClips.Size=new System.Drawing.Size(224,16);
			this.lblNoClips.TabIndex=1;
			this.lblNoClips.Text="No Clips supported video files found.";
			this.lblNoClips.Visible=false;
			// 
			// timerLoadVideoThumbs
			// 
			this.timerLoadVideoThumbs.Interval=10;
			this.timerLoadVideoThumbs.Tick+=new System.EventHandler(this.timerLoadVideoThumbs_Tick);
			// 
			// pnlExpandInfo
			// 
			this.pnlExpandInfo.BackColor=System.Drawing.Color.White;
			this.pnlExpandInfo.Controls.Add(this.pictureBox5);
			this.pnlExpandInfo.Controls.Add(this.label1);
			this.pnlExpandInfo.Location=new System.Drawing.Point(32,8);
			this.pnlExpandInfo.Name="pnlExpandInfo";
			this.pnlExpandInfo.Size=new System.Drawing.Size(368,32);
			this.pnlExpandInfo.TabIndex=2;
			this.pnlExpandInfo.Visible=false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image=((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location=new System.Drawing.Point(88,6);
			this.pictureBox5.Name="pictureBox5";
			this.pictureBox5.Size=new System.Drawing.Size(23,18);
			this.pictureBox5.SizeMode=System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox5.TabIndex=8;
			this.pictureBox5.TabStop=false;
			this.pictureBox5.Click+=new System.EventHandler(this.pictureBox5_Click);
			// 
			// label1
			// 
			this.label1.Font=new System.Drawing.Font("Arial",9.75F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
			this.label1.ForeColor=System.Drawing.Color.Gray;
			this.label1.Location=new System.Drawing.Point(128,8);
			this.label1.Name="label1";
			this.label1.Size=new System.Drawing.Size(104,16);
			this.label1.TabIndex=2;
			this.label1.Text="Click to expand.";
			// 
			// ListFolderItemsCtrl
			// 
			this.BackColor=System.Drawing.Color.White;
			this.Controls.Add(this.pnlExpandInfo);
			this.Controls.Add(this.lblNoClips);
			this.Name="ListFolderItemsCtrl";
			this.Size=new System.Drawing.Size(448,64);
			this.Resize+=new System.EventHandler(this.ListFolderItemsCtrl_Resize);
			this.pnlExpandInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Finds the thumbnail by the same lowercased path-plus-name key used when building, then
		/// asks it to reload its thumbnail and restart its load timer; a file not in the table is
		/// ignored, as is every file in explorer view, where the table stays empty.
		/// </summary>
		public void UpdateThumbInfo(CYSADEX.Clips.FileInfo FI)
		{
			string s = FI.FilePath.ToLower() + FI.FileName.ToLower();
			int index = -1;
			if(hashTable.ContainsKey(s))
			{
				index = (int) hashTable[s];
			}
			
			if(index > -1)
			{
				ListVideoThumbItemCtrl vt = (ListVideoThumbItemCtrl) listDisplayObjs[index];
				vt.CheckAndLoadThumbnail(FI.FilePath, FI.FileName);
				vt.CheckAndLoadThumbnailTimerStart(true);
			}
			
		}


		public void LoadVideoThumbViewer()
		{

			Clip.Components.FolderInfo SubFolderItem;

			// Removes every child control, including the info bar and labels, which are added back
			// further down.
			ClearAll();
			
			listDisplayObjs = new ArrayList();
			
			
			folderCount = 0;
			filesCount = 0;
			int count = 0;
			

			
			// load sub folder objects if being viewed
			
			if(this.clipMaster.GlobalValues.ListSubFolderItem.Count > 0 && this.View == ListFolderItemsCtrl.ViewType.FileFolderItems)
			{
				
				for(int i = 0; i <= clipMaster.GlobalValues.ListSubFolderItem.Count - 1; i++)
				{
					SubFolderItem = (Clip.Components.FolderInfo) clipMaster.GlobalValues.ListSubFolderItem[i];
					// Skips hidden and system folders: a folder with attributes 16 (Directory)
					// passes, while one with 18 (Directory and Hidden) is skipped.
					if ((SubFolderItem.FolderAttributes & System.IO.FileAttributes.Hidden) != System.IO.FileAttributes.Hidden && (SubFolderItem.FolderAttributes & System.IO.FileAttributes.System) != System.IO.FileAttributes.System)
					{

						fileFolderItem = new ListFileItemCtrl();
						fileFolderItem.FileName = SubFolderItem.FolderName;
						fileFolderItem.FolderPath = SubFolderItem.FolderPath + @"\";

						try
						{
							// If the icon cannot be read, the row shows no picture instead of
							// failing the whole load.
							fileFolderItem.pictureBox1.Image = CYSADEX.Components.IconHelper.IconReader.GetFolderIcon(IconReader.IconSize.Small,
								IconReader.FolderType.Closed).ToBitmap();

						}
						catch
						{
							fileFolderItem.pictureBox1.Visible = false;
						}

						fileFolderItem.OnFolderDoubleClick += new OnFolderDoubleClickEvent(folderDoubleClick); 
						
						listDisplayObjs.Add(fileFolderItem);
						this.Controls.Add(fileFolderItem);

						count += 1;
					}
				}
				folderCount = count;
			}
			
			int filesCounter = 0;
			// now add File Video Items
			
			hashTable.Clear();
			
			for(int i = 0; i <= clipMaster.GlobalValues.ListFileItem.Count - 1; i++)
			{
				Clip.Components.FileInfo oneFileItem;
	
				oneFileItem = (Clip.Components.FileInfo) clipMaster.GlobalValues.ListFileItem[i];

				// Video files become thumbnails only in video view and other files become rows
				// only in explorer view, so each view shows just one kind of file.
				if(oneFileItem.IsVideoFile == true && this.View == ListFolderItemsCtrl.ViewType.VideoThumbs)
				{
					
					ListVideoThumbItemCtrl vt;
					
					vt = new ListVideoThumbItemCtrl();
					
					vt.IndexListFile = i;
					vt.ThumbObject = this.thumbObject;
					vt.FileSize = oneFileItem.FileSize;
					vt.FileModifiedDate = oneFileItem.LastModified;
					vt.FileVideoDuration = oneFileItem.Duration;
					vt.FileType = oneFileItem.FileType;
					// Gives each thumbnail a unique control name, since control names are not tied
					// to the file.
					vt.Name = System.Guid.NewGuid().ToString();
					vt.FileName = oneFileItem.FileName;
					
					
					vt.FilePath = oneFileItem.FilePath;
					vt.OpenToAttachedPopup += new OpenToAttachedPopupEvent(clipMaster.PopUpControl.OpenAttachedPopupVideoFiles);
					vt.OnKillInplacePlayer += new OnKillInplacePlayerHandler(killInplacePlayer);
					
					vt.PopVideo +=new OnPopUpVideoHandler(openPopup);
					vt.OnCheckedChange += new OnCheckedStateChange(checkedStateChange);
					vt.OnPlayInPlace += new OnPlayInPlaceEvent(OnPlayInPlace_EventHandler);
					vt.OnSelectThumbTextBox += new OnSelectThumbTextBoxEvent(VT_OnSelectThumbTextBox);
					
					listDisplayObjs.Add(vt);
					// The value is the index just taken, which keeps the table aligned with
					// listDisplayObjs; a repeated path-plus-name would make Add throw.
					hashTable.Add(vt.FilePath.ToLower() + vt.FileName.ToLower(), listDisplayObjs.Count - 1);
					this.Controls.Add(vt);
					filesCounter += 1;
				}
				else if(oneFileItem.IsVideoFile == false && this.View == ListFolderItemsCtrl.ViewType.FileFolderItems)
				{
					
					fileFolderItem = new ListFileItemCtrl();
					fileFolderItem.FileName = oneFileItem.FileName;
					fileFolderItem.FilePath = oneFileItem.FilePath;
					fileFolderItem.Type = oneFileItem.FileType;
					fileFolderItem.ModDateTime = oneFileItem.LastModified;
					fileFolderItem.FileSize = oneFileItem.FileSize;

					try
					{
						fileFolderItem.pictureBox1.Image = CYSADEX.Components.IconHelper.IconReader.GetFileIcon(oneFileItem.FilePath + oneFileItem.FileName,IconReader.IconSize.Small, false).ToBitmap();
					}
					catch
					{
						fileFolderItem.pictureBox1.Visible = false;
					}

					fileFolderItem.OnFolderDoubleClick += new OnFolderDoubleClickEvent(folderDoubleClick); 
					
					listDisplayObjs.Add(fileFolderItem);
					this.Controls.Add(fileFolderItem);
					filesCounter += 1;

				}

				// Updated on each pass, so it ends as the number of items built from the file
				// list.
				filesCount = filesCounter;
			}



			this.Controls.Add(SectionInfoBar);
			// ClearAll left no other controls, so every control except the info bar is an item:
			// three thumbnails give Controls.Count 4 and ItemCount 3.
			SectionInfoBar.ItemCount = Controls.Count - 1;
			this.ResumeLayout();
			
			
			// Check for Sort file and load the sort order from it
			if(this.View == ListFolderItemsCtrl.ViewType.VideoThumbs && listDisplayObjs.Count > 0)
			{
				// The default is name ascending. A readable sort.xml under the folder's [~]
				// subfolder overrides it, and FileCache.ActiveDirectorySort overrides both; FS/SO
				// is the same node InfoBar_DoSort writes.
				Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType tmpSOT = Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.NameAsc;
				string sortFile = clipMaster.GlobalValues.FolderCurrentPath + "[~]\\sort.xml";
				
				if(System.IO.File.Exists(sortFile))
				{
					XmlDocument DataXMLDoc = new XmlDocument();
					XmlNode pnode = null;
					try
					{
						DataXMLDoc.Load(sortFile);
						pnode = DataXMLDoc.SelectSingleNode("FS/SO");
						// A missing node or non-numeric text lands in the catch and falls back to
						// name ascending.
						tmpSOT = (Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType)(Convert.ToInt32(pnode.InnerText.ToString()));
					}
					catch
					{
						tmpSOT = Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.NameAsc;
					}
				}
				
				if(FileCache.ActiveDirectorySort != string.Empty)
					tmpSOT = (Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType) Convert.ToInt32(FileCache.ActiveDirectorySort);
				
				SectionInfoBar.SortActive = tmpSOT;
				// Must run before arrangeInnerPanel, which reads the index list for the active
				// sort.
				CreateSortFilter(tmpSOT);

			}
			
			
			if(this.View == ListFolderItemsCtrl.ViewType.VideoThumbs)
			{
				string numText = string.Empty;
				// Plural unless exactly one: 0 Video Files, 1 Video File, 5 Video Files.
				if(listDisplayObjs.Count > 1 || listDisplayObjs.Count == 0)
					numText = "s";
				SectionInfoBar.FolderInfo = listDisplayObjs.Count.ToString() + " Video File" + numText;
				
				if(!base.Contains(lblNoClips) && listDisplayObjs.Count == 0)
					this.Controls.Add(lblNoClips);
				
			}
			else // if the view is Explorer view ...
			{
				string strFolderCount = string.Empty;

				if(folderCount > 0)
				{
					string numText = string.Empty;
					if(folderCount > 1)
						numText = "s";
					strFolderCount = folderCount.ToString() + " Folder" + numText;

				}

				int otherCount = 0;
				// Items beyond the folders are files: 7 items with 3 folders give "3 Folders, 4
				// Other Files"; with no folders the text is only the file part, such as "0 Other
				// Files".
				if(listDisplayObjs.Count > folderCount)
					otherCount =listDisplayObjs.Count - folderCount;
				string strFileCount = string.Empty;
				string numText2 = string.Empty;
				if(otherCount > 1 || otherCount == 0)
					numText2 = "s";
				strFileCount = otherCount.ToString() + " Other File" + numText2;


				string delimeter = string.Empty;
				if(strFolderCount != string.Empty)
					delimeter = ", ";


				SectionInfoBar.FolderInfo = strFolderCount + delimeter + strFileCount;
				
			}
			
			
			arrangeInnerPanel();
			// The timer fires once shortly after layout, so the panel is shown before the
			// thumbnails start loading.
			if(this.View == ListFolderItemsCtrl.ViewType.VideoThumbs)
				this.timerLoadVideoThumbs.Enabled = true;


		}


		/// <summary>
		/// Items are disposed as plain controls, so they may have been built under either view.
		/// The in-place player is disposed too, and the next play request creates a new one.
		/// </summary>
		public void ClearAll()
		{
			// clean out the control (remove all the old controls)
			for(int i = base.Controls.Count - 1; i >= 0; i--)
			{
				base.Controls.RemoveAt(i);
			}

			// clear the arraylist of components (they are plain memory objinside an arraylist now)
			if(this.View == ListFolderItemsCtrl.ViewType.VideoThumbs)
			{

				
				for(int i = listDisplayObjs.Count - 1; i >= 0; i--)
				{
					System.Windows.Forms.Control vT = (System.Windows.Forms.Control) listDisplayObjs[i];
					
					
					this.Controls.Remove(vT);
					listDisplayObjs.Remove(vT);
					vT.Dispose();
					vT = null;

				}
			}
			// remove all folder and files items
			else if(this.View == ListFolderItemsCtrl.ViewType.FileFolderItems || this.View == ViewType.FileFolderItems)
			{

				for(int i = listDisplayObjs.Count - 1; i >= 0; i--)
				{
					System.Windows.Forms.Control oldLI = (System.Windows.Forms.Control) listDisplayObjs[i];
					Controls.Remove(oldLI);
					listDisplayObjs.Remove(oldLI);
					oldLI.Dispose();
					oldLI = null;
				}
			}


			if(vPlayer != null)
			{
				vPlayer.Dispose();
				vPlayer = null;
				playerLoaded = false;
			}

		}

		
		/// <summary>
		/// FileName is the full path plus name, compared without case; a null image or an unknown
		/// file leaves everything unchanged.
		/// </summary>
		public void UpdatePicture(string FileName, System.Drawing.Image img, double duration, string widthHeight)
		{
			// only do this if we are in VideoView
			if(this.View != ListFolderItemsCtrl.ViewType.VideoThumbs)
				return;

			if(img == null)
				return;

			int index = getIndexOfFileName(FileName);


			if(index > -1)
			{
				ListVideoThumbItemCtrl LI = (ListVideoThumbItemCtrl) listDisplayObjs[index];
				LI.LoadThumbImage(img, true);
				LI.FileVideoDuration = duration;
				LI.UpdateToolTips();
				LI.Invalidate();

			}
			
		}

#region Functions used for copying Select items / combining them

		/// <summary>
		/// Joins the checked thumbnails' full paths with pipes and drops the trailing one: two
		/// checked files give "C:\a\x.avi|C:\a\y.avi", and none give an empty string. Every item is
		/// read as a thumbnail.
		/// </summary>
		public string GetSelectItems()
		{
			
			StringBuilder strBuild = new StringBuilder();
			for(int i = 0; i <= listDisplayObjs.Count - 1; i++)
			{
				ListVideoThumbItemCtrl vT = (ListVideoThumbItemCtrl) listDisplayObjs[i];

				if(vT.IsChecked == true)
				{
					strBuild.Append(vT.FilePath + vT.FileName + "|");
				}
				
			}// end for loop
			
			return strBuild.ToString().TrimEnd(new char[] {'|'}); 
			
		}// end getSelectedItems...

		/// <summary>
		/// Stops at the first checked thumbnail found.
		/// </summary>
		public bool CheckIfAnyItemsSelected()
		{
			if(listDisplayObjs == null) return false;
			ListVideoThumbItemCtrl Control;
			bool somethingCheck = false;
			for(int i = 0; i <= listDisplayObjs.Count - 1; i++)
			{
				Control = (ListVideoThumbItemCtrl)listDisplayObjs[i];
				if(Control.IsChecked == true)
				{
					somethingCheck = true;
					break;
				}
			}// end for loop

			return somethingCheck; 
		}// end CheckIfAnyItemsSelected...

		/// <summary>
		/// Counts checked thumbnails and returns 0 when the list is null.
		/// </summary>
		public int GetItemsSelectedCount()
		{
			if (listDisplayObjs == null)
				return 0;
			ListVideoThumbItemCtrl Control;
			int findCount = 0;
			for(int i = 0; i <= listDisplayObjs.Count - 1; i++)
			{
				Control = (ListVideoThumbItemCtrl)listDisplayObjs[i];
				if(Control.IsChecked == true)
					findCount += 1;
			}

			return findCount; 
		}

		/// <summary>
		/// Splits at the last backslash and keeps it on the path: "C:\v\a.avi" becomes path "C:\v\"
		/// and name "a.avi". With no backslash, the path is empty and the whole string is the name.
		/// </summary>
		public void openPopup(string filePathName)
		{
			
			string s = filePathName;
			int i = s.LastIndexOf("\\");
			string fileName = s.Substring(i + 1, s.Length - (i+1));
			string filePath = s.Substring(0, i+1);
			clipMaster.PopUpControl.OpenVideoPopup(filePath, fileName);
		}
		
		// used for popping up one or multiple video files
		public void LoadTheseVideos(string[] selectedFiles, bool toAttachedPopup)
		{
			
			// Each file is followed by a pipe. The attached-popup branch sends the list with its
			// last pipe removed through InterProcess_SendDataItem and returns. Otherwise the popup
			// is opened with the pipe-ended list, and the returned GUID is stored on the popup
			// control together with a playlist built from the same files.
			System.Text.StringBuilder ss = new System.Text.StringBuilder();

			for(int i = 0; i <= selectedFiles.Length - 1; i++)
				ss.Append(selectedFiles[i] + "|");

			string videoFilesToLoad;
			CYSADEX.Components.InterProcess.Win32.DataClassVP TC;

			if(toAttachedPopup == true)
			{
				TC = new CYSADEX.Components.InterProcess.Win32.DataClassVP("[AttachedPopupVideoFilesOpen]");

				videoFilesToLoad = ss.ToString();

				TC.AttachedPopupVideoFilesOpen = videoFilesToLoad.Remove(videoFilesToLoad.LastIndexOf("|"), 1);

				clipMaster.PopUpControl.InterProcess_SendDataItem(TC);

				return;
			}

			string CallBackGUID = clipMaster.PopUpControl.OpenVideoPopupWithPlaylistCallBack(ss.ToString());
	
			string newCallBackXML = CreatePlayListXMLFromSelectItems(selectedFiles);
			clipMaster.PopUpControl.CallPlaylistBackXML = newCallBackXML;
			clipMaster.PopUpControl.CallBackGUIDID = CallBackGUID;

		} // end LoadTheseVideos...


		// Creates a playlist XML (usually used for attaching media items to popup) , sets the modification type to "Select Items"
		public string CreatePlayListXMLFromSelectItems(string[] selectedFiles)
		{
			// Produces a PlayList holding one PlayListItem with the name and the current time,
			// then inside it one Item per file with FP for the path and FN for the name, split by
			// toolKit.ExtractPathName.
			StringBuilder startBuilder = new StringBuilder();
			startBuilder.Append("<PlayList><PlayListItem>");
			startBuilder.Append(toolKit.CreateNodeXML("Name","Select Items"));
			startBuilder.Append(toolKit.CreateNodeXML("TimeStamp", System.DateTime.Now.ToString()));
			string fileName = string.Empty;
			string filePath = string.Empty;
			for(int i = 0; i <= selectedFiles.Length - 1; i++)
			{

				// filePath and fileName are overwritten on each pass, so no value carries over
				// between files.
				toolKit.ExtractPathName(selectedFiles[i], ref filePath, ref fileName);

				startBuilder.Append("<Item>");
				startBuilder.Append(toolKit.CreateNodeXML("FP", filePath));
				startBuilder.Append(toolKit.CreateNodeXML("FN", fileName));
				startBuilder.Append("</Item>");

			}
			startBuilder.Append("</PlayListItem></PlayList>");
			return startBuilder.ToString();
		}

		
		// selects/deselects all of the video thumb items
		public void CheckedAllItems(bool check)
		{
			if(listDisplayObjs == null) return;
			// Items are checked only in video view; in explorer view the rows are read but left
			// unchanged.
			ListVideoThumbItemCtrl LI;
			ListFileItemCtrl LF;
			
			for(int i = 0; i <= listDisplayObjs.Count - 1; i++)
			{
				if(this.View == ListFolderItemsCtrl.ViewType.VideoThumbs)
				{
					LI = (ListVideoThumbItemCtrl)listDisplayObjs[i];
					LI.IsChecked = check;
				}
				else if(this.View == ListFolderItemsCtrl.ViewType.FileFolderItems)
				{
					LF = (ListFileItemCtrl)listDisplayObjs[i];
				}
			}
		}


		#endregion

		private void killInplacePlayer()
		{
			// Hides and stops the shared player and marks the current thumbnail inactive; any
			// exception from the player is swallowed, so it never reaches the caller.
			if(vPlayer != null  && VTRef != null)
			{
				try
				{
				vPlayer.Visible = false;
				VTRef.PlayInPlaceState = ListVideoThumbItemCtrl.PlayInPlaceStateType.InActive;
				vPlayer.Stop();
				}
				catch
				{
				}
			}
		}
		
		// arrangeInnerPanel() sets the various positions for all the controls
		public void arrangeInnerPanel()
		{
			
			// Places the info bar at the top at full width, then the items, then sizes the panel
			// for the collapsed or expanded state, and finally moves the player over its
			// thumbnail.
			SectionInfoBar.Location = new System.Drawing.Point(0, 0);
			SectionInfoBar.Width = this.Width;


			// An empty video view shows only the bar and the no-clips label centred below it, and
			// returns before the expand panel and the player are touched.
			if(this.View == ListFolderItemsCtrl.ViewType.VideoThumbs && listDisplayObjs.Count == 0)
			{
				
				this.Size = new System.Drawing.Size(this.Width, SectionInfoBar.Height + 10);
				
				int nicepostion = Convert.ToInt32((this.Width - lblNoClips.Width) / 2f);
				lblNoClips.Location = new System.Drawing.Point(nicepostion, SectionInfoBar.Bottom + 20);
				lblNoClips.Visible = true;
				lblNoClips.BringToFront();
				
				// resize to bottom
				Height = Height + lblNoClips.Height + 60;
				return;
			}
			else
			{
				lblNoClips.Visible = false;
			}
			
			
			
			

			int top = SectionInfoBar.Height;
			
			
			int newWidth = this.Width;
			


			int x = SectionInfoBar.Left;
			int y = SectionInfoBar.Bottom;

			string[] listIndex;
			int index = 0;
			bool allPlaced = false;

			// Must hold one index per thumbnail for the current sort, which CreateSortFilter
			// provides.
			string s = SortFilter[(int)sortOrder];
			char[] split = {'|'};
			listIndex = s.Split(split);


			int count = 0;

			if(View == ListFolderItemsCtrl.ViewType.FileFolderItems )
			{
				// In explorer view the height starts at 100 and grows by each row's height.
				top = 100;

			}

			if(this.View == ListFolderItemsCtrl.ViewType.VideoThumbs)
			{
				

				// added a pseudosearch for right column break... ok...
				axCalculateRowsAndCols();
				
				// Each row is filled left to right with the item at the next sorted position; both
				// loops stop after the last item, so a partial last row never reads past the list.
				for(int i = 1; i <= Rows; i++)
				{
					for(int j = 1; j <= Cols; j++)
					{
						
						index = System.Convert.ToInt32(listIndex[count]);
						ListVideoThumbItemCtrl LI = (ListVideoThumbItemCtrl) listDisplayObjs[index];
						
						LI.Location = new System.Drawing.Point(x, y);

						
						x += LI.Width;
						
						count = count + 1;
						
						if(count == listDisplayObjs.Count)
						{
							allPlaced = true;
							break;
						}
						
					}// end for j
					// Each new row starts at the left edge and moves down by one thumbnail height.
					x = 0;
					if(allPlaced)
						break;

					y += videoThumb.Height;
				}// end for i

				// The expanded height is two info-bar heights plus one thumbnail height per row.
				top = top + SectionInfoBar.Height;
				top = top + (Rows * videoThumb.Height);
				newWidth = this.Width;

			}

			else if(this.View == ListFolderItemsCtrl.ViewType.FileFolderItems)
			{
				for(int i = 0; i <= listDisplayObjs.Count - 1; i++)
				{
					ListFileItemCtrl LF = (ListFileItemCtrl) listDisplayObjs[i];
					LF.Location = new System.Drawing.Point(x, y);
					y += LF.Height;

					top = top + LF.Height; 
					// adjust for single columned view...
					LF.Width = this.Width ;
				}
			}
			// When collapsed, only the bar and the click-to-expand panel are visible; the items
			// keep their positions below the visible area.
			if(Expanded == false)
			{
				Size = new System.Drawing.Size(newWidth, SectionInfoBar.Height + pnlExpandInfo.Height);
				pnlExpandInfo.Width = base.Width;
				pnlExpandInfo.Location = new Point(SectionInfoBar.Left, SectionInfoBar.Bottom);
				pnlExpandInfo.Visible = true;

				base.Controls.Add(pnlExpandInfo);
				pnlExpandInfo.BringToFront();

			}
			else
			{
				Size = new System.Drawing.Size(newWidth, top);
				pnlExpandInfo.Visible = false;
			}

			positionVPlayer();
		} // end ArrangeInnerPanel

		/// <summary>
		/// Columns are the width plus 30, divided by the thumbnail width, with at least one; rows
		/// round up. A 448-wide panel with 150-wide thumbnails gives 478 / 150 = 3 columns, and 7
		/// items give 2 full rows plus 1, so 3 rows.
		/// </summary>
		private void axCalculateRowsAndCols()
		{
			// using an arithmetic approach to determine how many cols to fit into the desktop view

			// width of the virtual scrollbar (hidden off to the side)
			int vScrollWidth = 30;

			Cols = ((this.Width + vScrollWidth) / videoThumb.Width); 
			
			if(Cols == 0) Cols = 1;
			
			 Rows = listDisplayObjs.Count / Cols;
			
			// calculate the rows by checking if there is any remainder,
			// if so, then we need another row
			if((listDisplayObjs.Count % Cols) > 0)
				Rows += 1;
	
		}

		private void removePopupFromList(object sender, EventArgs e)
		{
		} // remove PopupFromList...


		// returns the index that a certain filename is associated with
		private int getIndexOfFileName(string FileName)
		{
			// Linear, case-insensitive search over the thumbnails; returns -1 outside video view
			// or when no item matches.
			if(this.View != ListFolderItemsCtrl.ViewType.VideoThumbs)
				return -1;

			
			ListVideoThumbItemCtrl findLI;


			int FindIndex = -1;
			for(int i = 0; i <= listDisplayObjs.Count - 1; i++)
			{
				findLI = (ListVideoThumbItemCtrl)listDisplayObjs[i];
				if(FileName.ToLower().Equals(findLI.FilePath.ToLower() + findLI.FileName.ToLower()))
				{
					FindIndex = i;
					break;
				}
			}

			return FindIndex;
		} // getIndexOfFileName
		

		#region Sorting functions
		// handles all the sorting: sort by name, size, type, modified date
		public void CreateSortFilter(Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType NewSortOrder)
		{
			// Fills a key array for the chosen field, sorts it together with the item indexes
			// through Array.Sort(keys, items), and stores the indexes pipe-separated, reversed for
			// descending order.
			if(this.View != ListFolderItemsCtrl.ViewType.VideoThumbs)
				return;
			if(listDisplayObjs.Count == 0) return;
			
			
			System.Text.StringBuilder strBuild = new StringBuilder();

			sortOrder = NewSortOrder;
			
			string[] strSort = new string[listDisplayObjs.Count];
			Int64[] int64Sort = new Int64[listDisplayObjs.Count];
			int[] indexSort = new int[listDisplayObjs.Count];
			string[] tmpSort = new string[listDisplayObjs.Count];
			DateTime[] dtSort = new DateTime[listDisplayObjs.Count];
			
			ListVideoThumbItemCtrl oneLI;
			
			for(int i = 0; i <= listDisplayObjs.Count - 1; i++)
			{
				oneLI = (ListVideoThumbItemCtrl) listDisplayObjs [i];
				
				if(sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.NameAsc || sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.NameDesc)
				{
					strSort[i] = oneLI.FileName.ToString();
				}
				else if(sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.ModDateAsc || sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.ModDateDesc)
				{
					dtSort[i] = oneLI.FileModifiedDate;
				}
				else if(sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.SizeAsc || sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.SizeDesc)
				{
					strSort[i] = oneLI.FileSize.ToString();
					int64Sort[i] = oneLI.FileSize;
				}
				else if(sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.TypeAsc || sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.TypeDesc)
				{
					strSort[i] = oneLI.FileType.ToString();
					tmpSort[i] = oneLI.FileType;
				}

				// With sizes 300, 100 and 200, the indexes sort to 1, 2, 0, giving "1|2|0" for
				// ascending and "0|2|1" for descending.
				indexSort[i] = i;

			}// end for loop

			if(sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.NameAsc || sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.NameDesc)
			{
				Array.Sort(strSort, indexSort);
			}
			else if(sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.ModDateAsc || sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.ModDateDesc)
			{
				Array.Sort(dtSort, indexSort);
			}
			else if(sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.SizeAsc || sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.SizeDesc)
			{
				Array.Sort(int64Sort, indexSort);
			}
			else if(sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.TypeAsc || sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.TypeDesc)
			{
				Array.Sort(tmpSort, indexSort);
			}
			
			if(sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.ModDateAsc || sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.NameAsc || sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.SizeAsc || sortOrder == Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType.TypeAsc)
			{
				// forward roll through the sort
				for(int i = 0; i <= indexSort.Length - 1; i++)
				{
					strBuild.Append(indexSort[i].ToString() + "|");
				}
			}
			else
			{
				// backwards roll through the sort
				for(int i = indexSort.Length - 1; i >= 0; i--)
				{
					strBuild.Append(indexSort[i].ToString() + "|");
				}
			}
			
			// Drops the trailing pipe; the list is never empty here because of the count check
			// above.
			SortFilter[(int)sortOrder] = strBuild.ToString().Substring(0, (strBuild.ToString().Length - 1));
		} // end createSortFilter...



		private void OnPlayInPlace_EventHandler(object sender, EventArgs e)
		{
			
			bool eventStart = false;

			// The first request creates the player off-screen at 3000,3000 above the thumbnails,
			// and positionVPlayer moves it onto a thumbnail once a file is chosen.
			if(vPlayer == null)
			{
				
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ListFolderItemsCtrl));

				this.vPlayer = new AxLTMMLib.AxltmmPlayCtrl();
				this.vPlayer.StateChanged +=  new _IltmmPlayCtrlEvents_StateChangedEventHandler(this.vPlayer_StateChanged);

				((System.ComponentModel.ISupportInitialize)(this.vPlayer)).BeginInit();
				
				this.vPlayer.Visible = false;
				this.vPlayer.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
				this.vPlayer.Name = "vPlayer";
				this.vPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("vPlayer.OcxState")));
				this.vPlayer.TabIndex = 1;
				this.vPlayer.Location = new System.Drawing.Point(3000, 3000);
				this.vPlayer.ClickEvent +=  new EventHandler(this.vPlayer_ClickEvent);
				this.Controls.Add(this.vPlayer);
				this.vPlayer.BringToFront();
				
			}
			else if (this.Controls.IndexOf(vPlayer) == -1)
			{
				this.vPlayer.Location = new System.Drawing.Point(3000, 3000);
				this.Controls.Add(vPlayer);
				this.vPlayer.BringToFront();
				
			}
			
			
			
			vPlayer.Visible = true;
			// Only thumbnails are wired to this handler, so the sender is cast directly.
			ListVideoThumbItemCtrl LF = (ListVideoThumbItemCtrl) sender;
			
			
			// check if this is our first time
			if(VTRef == null)
			{
				VTRef = LF;
				eventStart = true;
			}
			
			// check if this is the current item being played
			if(VTRef.Equals(LF) && !eventStart)
			{
				
				// check if currently playing, and pause if so
				if(LF.PlayInPlaceState.Equals(ListVideoThumbItemCtrl.PlayInPlaceStateType.Play))
				{
					LF.PlayInPlaceState = ListVideoThumbItemCtrl.PlayInPlaceStateType.Pause;
					vPlayer.Pause();
				}
				else // restart
				{
					LF.PlayInPlaceState = ListVideoThumbItemCtrl.PlayInPlaceStateType.Play;
					vPlayer.Run();
				}
			}
			else
			{
					
				// this is a new item needing to play 

				VTRef = LF;



				// Sized to the thumbnail's picture, so it covers the image exactly.
				this.vPlayer.Size = new System.Drawing.Size(LF.pictureBox.Width, LF.pictureBox.Height);
				playerLoaded = false;
				try
				{
					
					// If the player rejects the file, a message is shown and no item state
					// changes.
					this.vPlayer.SourceFile = LF.FilePath + LF.FileName;
						
				}
				catch
				{
					MessageBox.Show("Unable to Play File");
					return;
				}
				
					
				positionVPlayer();
				
					
				// deactivate all others
				ListVideoThumbItemCtrl LV;
				// Every thumbnail is set inactive before the new one is marked as playing, so only
				// one shows the playing state.
				for(int i = 0; i <= listDisplayObjs.Count - 1; i++)
				{
					LV = (ListVideoThumbItemCtrl) listDisplayObjs[i];
					LV.PlayInPlaceState = ListVideoThumbItemCtrl.PlayInPlaceStateType.InActive;
				}
				
				LF.PlayInPlaceState = ListVideoThumbItemCtrl.PlayInPlaceStateType.Play;
				
					
			} // end if

		}// end  OnPlayInPlace_EventHandler...


		private void positionVPlayer()
		{
			//if there are no files, it will be null, so return
			if(vPlayer == null) return;

			// VTRef is always set whenever vPlayer exists, because the player is only created
			// inside OnPlayInPlace_EventHandler, which assigns VTRef straight after.
			vPlayer.Location = new System.Drawing.Point(VTRef.Left + VTRef.pictureBox.Left, VTRef.Top + VTRef.pictureBox.Top);
														

		} // end positionVPlayer


		private void ListFolderItemsCtrl_Resize(object sender, System.EventArgs e)
		{
		}

	

		private void InfoBar_DoSort(Clip.CustomControls.Mini.FolderSectionInfoBar.SortActiveType SOT)
		{
			// Rebuilds the order, saves the sort type number through FileCache under FS/SO so the
			// next load restores it, then re-lays out the items.
			CreateSortFilter(SOT);
			
			int Actived = (int) SOT;
			FileCache.UpdateActiveSortFile("FS", "SO", Actived.ToString());

			arrangeInnerPanel();
		}// end BT_DoSort...

		private void InfoBar_OnExpandClick(object sender, EventArgs e)
		{
			// Layout runs first, so the new size is already in place when OnExpandContract
			// subscribers react.
			arrangeInnerPanel();
			expandContract(this, e);
		
		}// end Expander_OnExpandClick...
		
		private void VT_OnSelectThumbTextBox(object sender, Clip.CustomControls.Mini.EditableTextBox.TextBoxStateType ST)
		{
			selectThumbTextBox(sender, ST);
		}

		#endregion

#region misc

		///<summary>
		///This procedure renames the files in a folder
		///</summary>
		///<param name="folderPath">path to the files</param>
		private static bool renameFiles(string folderPath, string findString, string replaceWith)
		{
			bool returnValue = false;
			// Renames only the first file whose name contains findString, ignoring case, and
			// lowercases the rest of the new name: "Clip_OLD.avi" with find "old" and replace
			// "New" becomes "clip_New.avi". Returns false only for a blank findString and true
			// otherwise, even when nothing matched; errors are rethrown wrapped in
			// ApplicationException.
			if (findString.Trim() == string.Empty)
				return returnValue;
			try
			{
				//Create a new DirectoryInfo object.
				DirectoryInfo dir = new DirectoryInfo(folderPath);
				string newFileName = "";
				foreach(FileInfo fi in dir.GetFiles())
				{					
					if(fi.Name.ToLower().IndexOf(findString.ToLower()) > -1)
					{
						newFileName = fi.DirectoryName  + "\\" + fi.Name.ToLower().Replace(findString.ToLower(), replaceWith);
						File.Move(fi.FullName, newFileName);
						break;
					}
				}
				returnValue = true;
			}
			catch(Exception e)
			{
				throw new ApplicationException("Error in renameFiles", e);
			}
			return returnValue;
		}//renameFiles

		#endregion

		private void pictureBox5_Click(object sender, System.EventArgs e)
		{
			// Toggles the expanded state, then lays out and notifies the same way as the info
			// bar's expand click.
			if(this.SectionInfoBar.Expanded)
			{
				this.SectionInfoBar.Expanded = false;
			}
			else
			{
				this.SectionInfoBar.Expanded = true;
			}
			
			arrangeInnerPanel();
			this.expandContract(this, e);
		}


		private void timerLoadVideoThumbs_Tick(object sender, EventArgs e)
		{
			// Runs once. Every thumbnail checks for its thumbnail, the active sort is rebuilt,
			// each thumbnail's load timer is started, and then the timer disables itself.
			foreach(ListVideoThumbItemCtrl c in listDisplayObjs)
			{
				c.CheckAndLoadThumbnail();
			}
			
			
			CreateSortFilter(sortOrder);

			string s = SortFilter[(int)sortOrder];
			char[] split = {'|'};

			string[] listIndex;

			listIndex = s.Split(split);

			for(int i = listDisplayObjs.Count - 1; i >= 0; i--)
			{

				// listIndex[i] is the item at sorted position i, so timers start from the end of
				// the display order back to the front.
				int index = System.Convert.ToInt32(listIndex[i]);
				ListVideoThumbItemCtrl tmpL = (ListVideoThumbItemCtrl) listDisplayObjs[index];
				tmpL.CheckAndLoadThumbnailTimerStart(true);

			}// end for loop

			timerLoadVideoThumbs.Enabled = false;
		}

	private void vPlayer_ClickEvent(object sender, EventArgs e)
	{
		// Clicking the playing video stops it and hides the player.
		killInplacePlayer();
	}

	private void vPlayer_StateChanged(object sender, _IltmmPlayCtrlEvents_StateChangedEvent e)
	{
		// State 1 is skipped once after each new file is loaded; a later report of it returns the
		// thumbnail to inactive.
		if(vPlayer.CtlState == 1)
		{
			if(playerLoaded)
				VTRef.PlayInPlaceState = ListVideoThumbItemCtrl.PlayInPlaceStateType.InActive;
			else
				playerLoaded = true;
		}

	}



	}// end class
}// end namespace
