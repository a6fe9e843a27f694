/*
 * The part of PLMItem that builds what the designer code does not: the three bitmap buttons from
 * the hidden picture boxes, the editable name box with its select and save events, the clip count
 * label moved into the control panel, the scrollbar
 * steps and the cell size of one clip in the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Clip.CustomControls.Mini
{
	public partial class PLMItem
	{
		/// <summary>
		/// Runs right after InitializeComponent, whose picture boxes hold the button images. The
		/// expand button starts with pb1 (collapsed); the Expanded setter switches it later.
		/// </summary>
		private void initializeCustomControls()
		{
			this.IVSize = new System.Drawing.Size(PLMItemVideo.C_Width, PLMItemVideo.C_Height);

			setUpButtonBasic(this.bmbExpandOne, this.pb1);
			setUpButtonCustom(this.bmbOpen, this.pbPop0, this.pbPop1, this.pbPop1, this.pbPop1, this.pbPop2);
			setUpButtonBasic(this.bmbDelete, this.pb3);

			this.textBoxPlayListName.BackColor = System.Drawing.Color.Black;
			this.textBoxPlayListName.TextBrush = System.Drawing.Brushes.WhiteSmoke;
			this.textBoxPlayListName.Size = new System.Drawing.Size(160, 18);
			this.textBoxPlayListName.OnSelectTextBox += new OnSelectTextBoxEvent(this.textBoxPlayListName_OnSelectTextBox);
			this.textBoxPlayListName.OnSaveEdit += new OnSaveEditHandler(this.textBoxPlayListName_OnSaveEdit);
			this.pnlControls.Controls.Add(this.textBoxPlayListName);
			// The clip count sits below the Open button (sizeAndPositionInControlPanel), so it
			// lives in the control panel rather than inside the strip panel.
			this.pnlControls.Controls.Add(this.lblInfo);

			this.axScrollbarPlus1.Min = 0;
			this.axScrollbarPlus1.Value = 0;
			this.axScrollbarPlus1.SmallChange = 10;
			this.axScrollbarPlus1.LargeChange = this.IVSize.Height;

			this.timerOpenPopup.Interval = 100;
			this.timerScroll.Interval = 50;

			sizeAndPositionInControlPanel();
			sizeAndPositonMainElements();
		}
	}
}
