/*
 * Sets up a narrow dark bar over the tab pictures it inherits from BaseCtrl, hiding the inherited
 * tab buttons and edge pictures and adding one hidden picture box; assigning TopLeftAdjecentPanel
 * stores the value and then calls adjustPositionOfHandels.
 */
using System;
using System.Windows.Forms;
using System.Drawing; 
using CYSADEX.CustomControls;

namespace Clip.CustomControls
{
	public class ControlBarVertical : BaseCtrl
	{
		
		/// <summary>
		/// Hidden strip with a resize cursor; it is the first child put at the front, and each
		/// later front placement pushes it back, so it ends behind every inherited picture listed
		/// after it.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox2;
  	/// <summary>
  	/// InitializeComponent never assigns this container, so the null check in Dispose is what lets
  	/// it pass.
  	/// </summary>
  	private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The setter does not compare with the old value, so assigning the same number still
		/// triggers the repositioning call.
		/// </summary>
		private int topLeftAdjecentPanel = 0;
		public int TopLeftAdjecentPanel
		{
			get
			{
				return topLeftAdjecentPanel;
			}
			set
			{
				topLeftAdjecentPanel = value;
				adjustPositionOfHandels(); 
			}
		}
		private BitmapButton bmPlayPause = new BitmapButton(); 



		/// <summary>
		/// The BaseCtrl constructor runs first, so the inherited controls that InitializeComponent
		/// restyles already exist.
		/// </summary>
		public ControlBarVertical()
		{
			InitializeComponent();
			//This call is necessary to prevent flicker.
			SetStyle(ControlStyles.DoubleBuffer |
				     ControlStyles.AllPaintingInWmPaint |
				     ControlStyles.UserPaint,
				     true);

			
		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases the component container, while base.Dispose runs
			// in both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Each SetChildIndex to 0 moves that control to the front, so the last call wins:
		/// pbLeftEndTab_0C ends frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// tabButtonLeft
			// 
			this.tabButtonLeft.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
			this.tabButtonLeft.Name = "tabButtonLeft";
			this.tabButtonLeft.Text = " ";
			this.tabButtonLeft.Visible = false;
			// 
			// tabButtonRight
			// 
			this.tabButtonRight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
			this.tabButtonRight.Name = "tabButtonRight";
			this.tabButtonRight.Text = " ";
			this.tabButtonRight.Visible = false;
			// 
			// pbTabButtonLeft_1
			// 
			this.pbTabButtonLeft_1.Name = "pbTabButtonLeft_1";
			// 
			// pbTabButtonLeft_0
			// 
			this.pbTabButtonLeft_0.Name = "pbTabButtonLeft_0";
			// 
			// pbTabButtonLeft_2
			// 
			this.pbTabButtonLeft_2.Name = "pbTabButtonLeft_2";
			// 
			// pbTabButtonLeft_3
			// 
			this.pbTabButtonLeft_3.Name = "pbTabButtonLeft_3";
			// 
			// pbTabButtonLeft_4
			// 
			this.pbTabButtonLeft_4.Name = "pbTabButtonLeft_4";
			// 
			// pbTabButtonRight_4
			// 
			this.pbTabButtonRight_4.Name = "pbTabButtonRight_4";
			// 
			// pbTabButtonRight_3
			// 
			this.pbTabButtonRight_3.Name = "pbTabButtonRight_3";
			// 
			// pbTabButtonRight_2
			// 
			this.pbTabButtonRight_2.Name = "pbTabButtonRight_2";
			// 
			// pbTabButtonRight_1
			// 
			this.pbTabButtonRight_1.Name = "pbTabButtonRight_1";
			// 
			// pbTabButtonRight_0
			// 
			this.pbTabButtonRight_0.Name = "pbTabButtonRight_0";
			// 
			// pbTabButtonLeft_4Alt
			// 
			this.pbTabButtonLeft_4Alt.Name = "pbTabButtonLeft_4Alt";
			// 
			// pbTabButtonLeft_2Alt
			// 
			this.pbTabButtonLeft_2Alt.Name = "pbTabButtonLeft_2Alt";
			// 
			// pbTabButtonLeft_1Alt
			// 
			this.pbTabButtonLeft_1Alt.Name = "pbTabButtonLeft_1Alt";
			// 
			// pbTabButtonLeft_0Alt
			// 
			this.pbTabButtonLeft_0Alt.Name = "pbTabButtonLeft_0Alt";
			// 
			// pbTabButtonRight_3Alt
			// 
			this.pbTabButtonRight_3Alt.Name = "pbTabButtonRight_3Alt";
			// 
			// pbTabButtonRight_2Alt
			// 
			this.pbTabButtonRight_2Alt.Name = "pbTabButtonRight_2Alt";
			// 
			// pbTabButtonRight_0Alt
			// 
			this.pbTabButtonRight_0Alt.Name = "pbTabButtonRight_0Alt";
			// 
			// pbTabButtonLeft_3Alt
			// 
			this.pbTabButtonLeft_3Alt.Name = "pbTabButtonLeft_3Alt";
			// 
			// pbTabButtonRight_4Alt
			// 
			this.pbTabButtonRight_4Alt.Name = "pbTabButtonRight_4Alt";
			// 
			// pbTabButtonRight_1Alt
			// 
			this.pbTabButtonRight_1Alt.Name = "pbTabButtonRight_1Alt";
			// 
			// pbEdgePicture7
			// 
			this.pbEdgePicture7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
			this.pbEdgePicture7.Name = "pbEdgePicture7";
			this.pbEdgePicture7.Visible = false;
			// 
			// pbEdgePicture6
			// 
			this.pbEdgePicture6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
			this.pbEdgePicture6.Name = "pbEdgePicture6";
			this.pbEdgePicture6.Visible = false;
			// 
			// pbEdgePicture5
			// 
			this.pbEdgePicture5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
			this.pbEdgePicture5.Name = "pbEdgePicture5";
			this.pbEdgePicture5.Visible = false;
			// 
			// pbEdgePicture4
			// 
			this.pbEdgePicture4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
			this.pbEdgePicture4.Name = "pbEdgePicture4";
			this.pbEdgePicture4.Visible = false;
			// 
			// pbEdgePicture3
			// 
			this.pbEdgePicture3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
			this.pbEdgePicture3.Name = "pbEdgePicture3";
			this.pbEdgePicture3.Visible = false;
			// 
			// pbEdgePicture2
			// 
			this.pbEdgePicture2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
			this.pbEdgePicture2.Name = "pbEdgePicture2";
			this.pbEdgePicture2.Visible = false;
			// 
			// pbEdgePicture1
			// 
			this.pbEdgePicture1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
			this.pbEdgePicture1.Name = "pbEdgePicture1";
			this.pbEdgePicture1.Visible = false;
			// 
			// pbEdgePicture0
			// 
			this.pbEdgePicture0.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
			this.pbEdgePicture0.Name = "pbEdgePicture0";
			this.pbEdgePicture0.Visible = false;
			// 
			// pbRighEndTab_2A
			// 
			this.pbRighEndTab_2A.Name = "pbRighEndTab_2A";
			// 
			// pbRighEndTab_2B
			// 
			this.pbRighEndTab_2B.Name = "pbRighEndTab_2B";
			// 
			// pbRighEndTab_2C
			// 
			this.pbRighEndTab_2C.Name = "pbRighEndTab_2C";
			// 
			// pbDT_LeftStrechter
			// 
			this.pbDT_LeftStrechter.Name = "pbDT_LeftStrechter";
			// 
			// pbDT_LeftCorner
			// 
			this.pbDT_LeftCorner.Name = "pbDT_LeftCorner";
			// 
			// pbDT_RightStrechter
			// 
			this.pbDT_RightStrechter.Name = "pbDT_RightStrechter";
			// 
			// pbDT_RightCorner
			// 
			this.pbDT_RightCorner.Name = "pbDT_RightCorner";
			// 
			// pbDT_LTab_LeftCorner_On
			// 
			this.pbDT_LTab_LeftCorner_On.Name = "pbDT_LTab_LeftCorner_On";
			// 
			// pbDT_LTab_Center_On
			// 
			this.pbDT_LTab_Center_On.Name = "pbDT_LTab_Center_On";
			// 
			// pbDT_LTab_RightCorner_On
			// 
			this.pbDT_LTab_RightCorner_On.Name = "pbDT_LTab_RightCorner_On";
			// 
			// pbDT_RTab_RightCorner_On
			// 
			this.pbDT_RTab_RightCorner_On.Name = "pbDT_RTab_RightCorner_On";
			// 
			// pbDT_RTab_Center_On
			// 
			this.pbDT_RTab_Center_On.Name = "pbDT_RTab_Center_On";
			// 
			// pbDT_RTab_LeftCorner_On
			// 
			this.pbDT_RTab_LeftCorner_On.Name = "pbDT_RTab_LeftCorner_On";
			// 
			// pbDT_LTab_BetweenTabs
			// 
			this.pbDT_LTab_BetweenTabs.Name = "pbDT_LTab_BetweenTabs";
			// 
			// pbDT_RTab_RightCorner_Off
			// 
			this.pbDT_RTab_RightCorner_Off.Name = "pbDT_RTab_RightCorner_Off";
			// 
			// pbDT_RTab_Center_Off
			// 
			this.pbDT_RTab_Center_Off.Name = "pbDT_RTab_Center_Off";
			// 
			// pbDT_RTab_LeftCorner_Off
			// 
			this.pbDT_RTab_LeftCorner_Off.Name = "pbDT_RTab_LeftCorner_Off";
			// 
			// pbDT_LTab_RightCorner_Off
			// 
			this.pbDT_LTab_RightCorner_Off.Name = "pbDT_LTab_RightCorner_Off";
			// 
			// pbDT_LTab_Center_Off
			// 
			this.pbDT_LTab_Center_Off.Name = "pbDT_LTab_Center_Off";
			// 
			// pbDT_LTab_LeftCorner_Off
			// 
			this.pbDT_LTab_LeftCorner_Off.Name = "pbDT_LTab_LeftCorner_Off";
			// 
			// pbLeftEndTab_0C
			// 
			this.pbLeftEndTab_0C.Name = "pbLeftEndTab_0C";
			// 
			// pbLeftEndTab_0B
			// 
			this.pbLeftEndTab_0B.Name = "pbLeftEndTab_0B";
			// 
			// pbLeftEndTab_0A
			// 
			this.pbLeftEndTab_0A.Name = "pbLeftEndTab_0A";
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(202)), ((System.Byte)(200)), ((System.Byte)(197)));
			this.pictureBox2.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.pictureBox2.Location = new System.Drawing.Point(0, 152);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(9, 134);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 28;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Visible = false;
			// 
			// ControlBarVertical
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
			this.Controls.Add(this.pictureBox2);
			this.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.Name = "ControlBarVertical";
			this.Size = new System.Drawing.Size(8, 312);
			this.Controls.SetChildIndex(this.pictureBox2, 0);
			this.Controls.SetChildIndex(this.pbEdgePicture0, 0);
			this.Controls.SetChildIndex(this.pbEdgePicture1, 0);
			this.Controls.SetChildIndex(this.pbEdgePicture2, 0);
			this.Controls.SetChildIndex(this.pbEdgePicture3, 0);
			this.Controls.SetChildIndex(this.pbEdgePicture4, 0);
			this.Controls.SetChildIndex(this.pbEdgePicture5, 0);
			this.Controls.SetChildIndex(this.pbEdgePicture6, 0);
			this.Controls.SetChildIndex(this.pbEdgePicture7, 0);
			this.Controls.SetChildIndex(this.pbRighEndTab_2A, 0);
			this.Controls.SetChildIndex(this.pbRighEndTab_2B, 0);
			this.Controls.SetChildIndex(this.pbRighEndTab_2C, 0);
			this.Controls.SetChildIndex(this.pbDT_LeftCorner, 0);
			this.Controls.SetChildIndex(this.pbDT_LeftStrechter, 0);
			this.Controls.SetChildIndex(this.pbDT_LTab_LeftCorner_On, 0);
			this.Controls.SetChildIndex(this.pbDT_LTab_Center_On, 0);
			this.Controls.SetChildIndex(this.pbDT_LTab_RightCorner_On, 0);
			this.Controls.SetChildIndex(this.pbDT_LTab_BetweenTabs, 0);
			this.Controls.SetChildIndex(this.pbDT_RTab_LeftCorner_On, 0);
			this.Controls.SetChildIndex(this.pbDT_RTab_Center_On, 0);
			this.Controls.SetChildIndex(this.pbDT_RTab_RightCorner_On, 0);
			this.Controls.SetChildIndex(this.pbDT_RightStrechter, 0);
			this.Controls.SetChildIndex(this.pbDT_RightCorner, 0);
			this.Controls.SetChildIndex(this.pbDT_LTab_LeftCorner_Off, 0);
			this.Controls.SetChildIndex(this.pbDT_LTab_Center_Off, 0);
			this.Controls.SetChildIndex(this.pbDT_LTab_RightCorner_Off, 0);
			this.Controls.SetChildIndex(this.pbDT_RTab_LeftCorner_Off, 0);
			this.Controls.SetChildIndex(this.pbDT_RTab_Center_Off, 0);
			this.Controls.SetChildIndex(this.pbDT_RTab_RightCorner_Off, 0);
			this.Controls.SetChildIndex(this.pbTabButtonLeft_0, 0);
			this.Controls.SetChildIndex(this.pbTabButtonLeft_1, 0);
			this.Controls.SetChildIndex(this.pbTabButtonLeft_2, 0);
			this.Controls.SetChildIndex(this.pbTabButtonLeft_3, 0);
			this.Controls.SetChildIndex(this.pbTabButtonLeft_4, 0);
			this.Controls.SetChildIndex(this.pbTabButtonRight_0, 0);
			this.Controls.SetChildIndex(this.pbTabButtonRight_1, 0);
			this.Controls.SetChildIndex(this.pbTabButtonRight_2, 0);
			this.Controls.SetChildIndex(this.pbTabButtonRight_3, 0);
			this.Controls.SetChildIndex(this.pbTabButtonRight_4, 0);
			this.Controls.SetChildIndex(this.pbTabButtonLeft_0Alt, 0);
			this.Controls.SetChildIndex(this.pbTabButtonLeft_1Alt, 0);
			this.Controls.SetChildIndex(this.pbTabButtonLeft_2Alt, 0);
			this.Controls.SetChildIndex(this.pbTabButtonLeft_3Alt, 0);
			this.Controls.SetChildIndex(this.pbTabButtonLeft_4Alt, 0);
			this.Controls.SetChildIndex(this.pbTabButtonRight_0Alt, 0);
			this.Controls.SetChildIndex(this.pbTabButtonRight_1Alt, 0);
			this.Controls.SetChildIndex(this.pbTabButtonRight_2Alt, 0);
			this.Controls.SetChildIndex(this.pbTabButtonRight_3Alt, 0);
			this.Controls.SetChildIndex(this.pbTabButtonRight_4Alt, 0);
			this.Controls.SetChildIndex(this.pbLeftEndTab_0A, 0);
			this.Controls.SetChildIndex(this.pbLeftEndTab_0B, 0);
			this.Controls.SetChildIndex(this.pbLeftEndTab_0C, 0);
			this.ResumeLayout(false);
		}

		private void adjustPositionOfHandels()
		{
			 
		}
	}
}
