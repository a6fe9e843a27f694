/*
 * Sizes and places the main window's panels, control bars, logo, CPU display and eight border
 * pictures in a fixed grid. Initialize seeds the column and row sizes from the global display
 * settings, sizes and places the form, opens the current folder in the tree and runs the layout;
 * DoResize hands the new size to ClipMaster and runs the same layout. returnSize works out each
 * panel's size from the client area less the borders and the stored column and row sizes, and
 * SetupMainForm_AutoPopupView applies those sizes, then chains positions so each piece starts at a
 * neighbour's edge. All control fields, including MainBorder0, must be assigned before Initialize.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Clip.Components
{
	public class ObjectControl
	{
		#region Public Enums
		public enum ControlBarActionType{ColBar0, ColBar1, RowBar0, RowBar1, RowBar2};
		#endregion

		#region Variables
		// These are the primary interface modules.
		public PictureBox pbLogoMain					= null;
		public CustomControls.HeaderCtrl HeaderPanelCtrl				= null;
		public CustomControls.ThumbViewerCtrl VideoThumbsViewerCtrl	= null;
		public FolderTreeCtrl FolderTreeCtrl			= null;

		public ClipMaster ClipMaster					= null;
		public MainForm MainForm						= null;
		public	CustomControls.PlayListManagerCtrl PlayListManagerControl	= null;
		public CustomControls.ControlBarVertical cbVertical0= null;	// Right now only one control bar.
		public CustomControls.ControlBarHorizontal cbHorizontal0 = null;	// Right now only one control bar.
		public CustomControls.Mini.CPUInfo CPU = null;

		// 8 Border edge pictureboxes
		private int edgeOuterThickness;
		public PictureBox mainBorder0					= null;
		public PictureBox mainBorder1					= null;
		public PictureBox mainBorder2					= null;
		public PictureBox mainBorder3					= null;
		public PictureBox mainBorder4					= null;
		public PictureBox mainBorder5					= null;
		public PictureBox mainBorder6					= null;
		public PictureBox mainBorder7					= null;

		public	PictureBox MainBorder0
		{
			set
			{
				this.mainBorder0			= value;
				this.edgeOuterThickness		= this.mainBorder0.Height; // outer border each side.
			}
		}

		/// <summary>
		/// colWidth[0] is the folder tree width and rowHeight[0] and rowHeight[1] the header and
		/// upper panel heights; colWidth[1] and rowHeight[2] are set to -1 and never read by
		/// returnSize, which gives the leftover width and height to the playlist and thumbnail
		/// panels.
		/// </summary>
		private int[] colWidth						= new int[2]{0,0}; // the last calc's width
		private int[] rowHeight						= new int[3]{0,0,0}; // the last calc's height
	
		#endregion 

		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public ObjectControl()	{}
		#endregion

		#region Public Methods
		/// <summary>
		/// Reads the first column and second row from DisplayModeDefined as it stands before
		/// CreateDisplayModeData rebuilds it from the XML, and takes the first row from the
		/// header's current height rather than Row0. The form then gets ClipMaster's automatic size
		/// and a fixed location of 600, 200 before the tree opens the saved folder and the layout
		/// runs.
		/// </summary>
		public void Initialize()
		{
			// When the Main Window is made display mode setup and first time form setup.

			// Initial Settings for selected mode
			colWidth[0]		= (int)this.ClipMaster.GlobalValues.DisplayModeDefined.ColSizeList[0];
			colWidth[1]		= -1;

			rowHeight[0]	= HeaderPanelCtrl.Height;
			rowHeight[1]	= (int)this.ClipMaster.GlobalValues.DisplayModeDefined.RowSizeList[1];
			rowHeight[2]	= -1;

			this.ClipMaster.GlobalValues.CreateDisplayModeData();

			this.MainForm.Size = this.ClipMaster.SizeMainForm_Auto;
			this.MainForm.Location = new System.Drawing.Point(600, 200);  // title bar is not included...
			FolderTreeCtrl.setNewFolderAsActive(this.ClipMaster.GlobalValues.FolderCurrentPath);
			
			SetupMainForm_AutoPopupView();
		}


		/// <summary>
		/// Passes the new size to ClipMaster, then redoes the full layout from the form's current
		/// client size.
		/// </summary>
		public void DoResize(Size NewSize)
		{
			this.ClipMaster.ClipMainNewSize(NewSize);
			SetupMainForm_AutoPopupView();
		}

		/// <summary>
		/// Applies a control-bar drag: ColBar0 widens the folder column by x and RowBar0 deepens
		/// the upper row by y (negative values shrink them). The new sizes also go into
		/// DisplayModeDefined, which is saved at shutdown, and the layout runs again.
		/// </summary>
		public void DoControlBarAction(ControlBarActionType CBA, int x, int y)
		{
			switch(CBA)
			{
				case ControlBarActionType.ColBar0:
					colWidth[0]		+= x;
					this.ClipMaster.GlobalValues.DisplayModeDefined.ColSizeList[0] = colWidth[0];
					break;

				case ControlBarActionType.RowBar0:
					rowHeight[1]	+= y;
					this.ClipMaster.GlobalValues.DisplayModeDefined.RowSizeList[1] = rowHeight[1];
					break;
			}
			SetupMainForm_AutoPopupView();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Width is the client width less two widths of mainBorder0, and height the client height
		/// less two heights of mainBorder1. With a client width of 525, borders of 4, a folder
		/// column of 220 and the bar width of 10, the playlist gets 517 - 220 - 10 - 6 = 281
		/// pixels. Any viewer not listed keeps 10 by 10.
		/// </summary>
		private Size returnSize(ClipMaster.Viewers whichViewer)
		{
			Size res		= new Size(10,10);
			int MFTotHeight	= this.MainForm.ClientSize.Height - (2 * this.mainBorder1.Height);
			int MFTotWidth	= this.MainForm.ClientSize.Width  - (2 * this.mainBorder0.Width);	// to ensure it is under the right side and mainform buttons.
			
			switch(whichViewer)
			{
				case ClipMaster.Viewers.PlayListManager:	
					res		= new Size(((MFTotWidth - this.colWidth[0]) - this.cbVertical0.Width - 6), rowHeight[1]);
					//		- change, res.width = mainWidth - (folder.width + barcontrolVertical.Width + 6(3 for 2 borders.))
					break;

				case ClipMaster.Viewers.HeaderPanel:
					res		= new Size(MFTotWidth, HeaderPanelCtrl.Height);
					break;

				case ClipMaster.Viewers.FolderTree:
					res		= new Size(colWidth[0], rowHeight[1]);
					break;

				case ClipMaster.Viewers.BarVertical:
					res		= new Size(this.cbVertical0.Width, rowHeight[1]);
					break;

				case ClipMaster.Viewers.BarHorizontal:
					res		= new Size(MFTotWidth, cbHorizontal0.Height);
					break;

				// The thumbnails take the height left under the header row, the upper row and the
				// horizontal bar: with a client height of 762, borders of 4 and rows of 40 and
				// 300, that is 754 - 40 - 300 - 10 = 404.
				case ClipMaster.Viewers.VideoThumbPanel:
					// video thumbs width = res.width = MFTotWidth
					// video thumbs = res.height = mainHeight - (mainBorder0.height + Headerpanel.height + folder.height + barcontrolH.height + border1.height)
					//				 = mainheight - (mainwindow.clientsize.height - ((border0.size.height [no need because of calc]) + headerpanel.size.height + SecionH.size.height + border1.size.height ); 
					res		= new Size(MFTotWidth, (MFTotHeight - rowHeight[0] - rowHeight[1] - cbHorizontal0.Height));
					break;
				
			}

			return res;
		}



		/// <summary>
		/// Takes all the global parameters and places/resizes the windows accordingly.
		/// </summary>
		private void SetupMainForm_AutoPopupView()
		{
			// First change visibility of objects
			this.cbVertical0.Visible		= true;
			this.cbHorizontal0.Visible		= true;
			this.HeaderPanelCtrl.Visible	= true;
			this.FolderTreeCtrl.Visible		= true;
			PlayListManagerControl.Visible	= true;
			VideoThumbsViewerCtrl.Visible	= true;


			// Set the next sizes outside the borders so that when resizing takes place
			// no object that has scrollbars causes the width or height to be extended beyond 
			// the client size of the form..creating unneeded scroll bars.
			this.cbVertical0.Width		= 10;
			this.cbHorizontal0.Height	= 10;


			// Suspend the layout
			MainForm.SuspendLayout();
			

			// Size Management.
			Size res;
			
			// Header
			res =	this.returnSize(ClipMaster.Viewers.HeaderPanel);
			// The header starts after the logo and a 2 pixel gap, so its width loses the same
			// amount.
			res =	new Size(res.Width - (this.pbLogoMain.Width + 2), res.Height);
			this.HeaderPanelCtrl.Size = res;

			// Display Panels.
			this.FolderTreeCtrl.Size		=	this.returnSize(ClipMaster.Viewers.FolderTree);
			this.cbVertical0.Size			=	this.returnSize(ClipMaster.Viewers.BarVertical);
			this.PlayListManagerControl.Size=	this.returnSize(ClipMaster.Viewers.PlayListManager);

			// Lower Main Section
			this.cbHorizontal0.Size			=	this.returnSize(ClipMaster.Viewers.BarHorizontal);
			this.VideoThumbsViewerCtrl.Size	=	this.returnSize(ClipMaster.Viewers.VideoThumbPanel);

			// Everything is Resized.  We now position the windows.
			// First, the outside edges...we want to get our bearings.
			Size s			= new Size(this.edgeOuterThickness, this.edgeOuterThickness);
			// The border ring is laid out clockwise from the top-left corner: 0, 2, 4 and 6 are
			// corners, 1 and 5 the top and bottom edges, 3 and 7 the right and left edges. Each
			// piece is placed from a neighbour's edge, so the order of these steps matters, and
			// the panel sizes above used the border sizes from before this pass.
			mainBorder0.Size		= s;
			this.mainBorder0.Location		= new Point(0,0);

			this.mainBorder1.Size			= new Size(this.MainForm.ClientSize.Width - 2 * this.edgeOuterThickness, this.edgeOuterThickness);
			this.mainBorder1.Location		= new Point(this.mainBorder0.Right, this.mainBorder0.Top);
			
			this.mainBorder2.Size			= s;
			this.mainBorder2.Location		= new Point(this.mainBorder1.Right, this.mainBorder1.Top);
			
			this.mainBorder3.Size			= new Size(this.edgeOuterThickness, this.MainForm.ClientSize.Height - 2 * this.edgeOuterThickness);
			this.mainBorder3.Location		= new Point(this.mainBorder2.Left, this.mainBorder2.Bottom);
			
			this.mainBorder4.Size			= s;
			this.mainBorder4.Location		= new Point(this.mainBorder3.Left, this.mainBorder3.Bottom);
			
			this.mainBorder7.Size			= this.mainBorder3.Size;
			this.mainBorder7.Location		= new Point(this.mainBorder0.Left, this.mainBorder0.Bottom);
			
			this.mainBorder6.Size			= s;
			this.mainBorder6.Location		= new Point(this.mainBorder7.Left, this.mainBorder7.Bottom);
			
			this.mainBorder5.Size			= this.mainBorder1.Size;
			this.mainBorder5.Location		= new Point(this.mainBorder6.Right, this.mainBorder6.Top);

			//Internal Windows
			this.pbLogoMain.Location			= new Point(this.mainBorder0.Right, this.mainBorder0.Bottom);
			// Same 2 pixel gap after the logo that the header's width allowed for.
			this.HeaderPanelCtrl.Location		= new Point(this.mainBorder0.Right + (this.pbLogoMain.Width + 2), this.mainBorder0.Bottom);
			// The CPU display sits 50 pixels in from the header's right edge and 1 pixel above its
			// bottom, and is brought to the front so the header does not cover it.
			this.CPU.Location					= new Point(this.HeaderPanelCtrl.Right - (CPU.Width + 50),(HeaderPanelCtrl.Bottom - CPU.Height) - 1);
			this.CPU.BringToFront();
			
			// The panels chain from here: the tree below the header, the vertical bar and playlist
			// to its right, the horizontal bar below the tree and the thumbnails below that, so
			// every position depends on the sizes set above.
			this.FolderTreeCtrl.Location	= new Point(this.mainBorder0.Right, this.HeaderPanelCtrl.Bottom);
			this.cbVertical0.Location		= new Point(this.FolderTreeCtrl.Right, this.FolderTreeCtrl.Top);
			this.PlayListManagerControl.Location = new Point(this.cbVertical0.Right, this.cbVertical0.Top);

			this.cbHorizontal0.Location		= new Point(this.FolderTreeCtrl.Left, this.FolderTreeCtrl.Bottom);
			this.VideoThumbsViewerCtrl.Location	= new Point(this.cbHorizontal0.Left, this.cbHorizontal0.Bottom);
		
			this.MainForm.ResumeLayout();
		}


#endregion

	
	}
}
