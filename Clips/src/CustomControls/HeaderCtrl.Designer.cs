#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

#endregion

namespace Clip.CustomControls
{
	partial class HeaderCtrl
	{
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HeaderCtrl));
            this.pbFile = new System.Windows.Forms.PictureBox();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPopupMode = new System.Windows.Forms.Label();
            this.pbBlack6 = new System.Windows.Forms.PictureBox();
            this.pbBlack1 = new System.Windows.Forms.PictureBox();
            this.pbBlack4 = new System.Windows.Forms.PictureBox();
            this.pbBlack3 = new System.Windows.Forms.PictureBox();
            this.pbBlack7 = new System.Windows.Forms.PictureBox();
            this.pbBlack2 = new System.Windows.Forms.PictureBox();
            this.pbBlack5 = new System.Windows.Forms.PictureBox();
            this.pbBlack0 = new System.Windows.Forms.PictureBox();
            this.pbWindows5 = new System.Windows.Forms.PictureBox();
            this.pbWindows6 = new System.Windows.Forms.PictureBox();
            this.pbWindows7 = new System.Windows.Forms.PictureBox();
            this.pbWindows8 = new System.Windows.Forms.PictureBox();
            this.pbWindows9 = new System.Windows.Forms.PictureBox();
            this.pbWindows4 = new System.Windows.Forms.PictureBox();
            this.pbWindows3 = new System.Windows.Forms.PictureBox();
            this.pbWindows2 = new System.Windows.Forms.PictureBox();
            this.pbWindows1 = new System.Windows.Forms.PictureBox();
            this.pbWindows0 = new System.Windows.Forms.PictureBox();
            this.pbClose4 = new System.Windows.Forms.PictureBox();
            this.pbClose3 = new System.Windows.Forms.PictureBox();
            this.pbClose2 = new System.Windows.Forms.PictureBox();
            this.pbClose1 = new System.Windows.Forms.PictureBox();
            this.pbClose0 = new System.Windows.Forms.PictureBox();
            this.pbMin4 = new System.Windows.Forms.PictureBox();
            this.pbMin3 = new System.Windows.Forms.PictureBox();
            this.pbMin2 = new System.Windows.Forms.PictureBox();
            this.pbMin1 = new System.Windows.Forms.PictureBox();
            this.pbMin0 = new System.Windows.Forms.PictureBox();
            this.pbBuyNow0 = new System.Windows.Forms.PictureBox();
            this.pbBuyNow1 = new System.Windows.Forms.PictureBox();
            this.pbBuyNow2 = new System.Windows.Forms.PictureBox();
            this.pbPoupOne_1 = new System.Windows.Forms.PictureBox();
            this.pbPoupOne_0 = new System.Windows.Forms.PictureBox();
            this.pbPoupMulti_1 = new System.Windows.Forms.PictureBox();
            this.pbPoupMulti_0 = new System.Windows.Forms.PictureBox();
            this.pbPoupMultiActive = new System.Windows.Forms.PictureBox();
            this.pbPoupOneActive = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabButtonLeft
            // 
            this.tabButtonLeft.Name = "tabButtonLeft";
            // 
            // tabButtonRight
            // 
            this.tabButtonRight.Name = "tabButtonRight";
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
            this.pbTabButtonRight_4.Location = new System.Drawing.Point(152, 144);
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
            this.pbTabButtonRight_3Alt.Location = new System.Drawing.Point(200, 200);
            this.pbTabButtonRight_3Alt.Name = "pbTabButtonRight_3Alt";
            // 
            // pbTabButtonRight_2Alt
            // 
            this.pbTabButtonRight_2Alt.Location = new System.Drawing.Point(192, 192);
            this.pbTabButtonRight_2Alt.Name = "pbTabButtonRight_2Alt";
            // 
            // pbTabButtonRight_0Alt
            // 
            this.pbTabButtonRight_0Alt.Location = new System.Drawing.Point(168, 176);
            this.pbTabButtonRight_0Alt.Name = "pbTabButtonRight_0Alt";
            // 
            // pbTabButtonLeft_3Alt
            // 
            this.pbTabButtonLeft_3Alt.Name = "pbTabButtonLeft_3Alt";
            // 
            // pbTabButtonRight_4Alt
            // 
            this.pbTabButtonRight_4Alt.Location = new System.Drawing.Point(216, 208);
            this.pbTabButtonRight_4Alt.Name = "pbTabButtonRight_4Alt";
            // 
            // pbTabButtonRight_1Alt
            // 
            this.pbTabButtonRight_1Alt.Location = new System.Drawing.Point(176, 184);
            this.pbTabButtonRight_1Alt.Name = "pbTabButtonRight_1Alt";
            // 
            // pbEdgePicture7
            // 
            this.pbEdgePicture7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture7.BackgroundImage")));
            this.pbEdgePicture7.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture7.Image")));
            this.pbEdgePicture7.Location = new System.Drawing.Point(8, 64);
            this.pbEdgePicture7.Name = "pbEdgePicture7";
            // 
            // pbEdgePicture6
            // 
            this.pbEdgePicture6.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture6.Image")));
            this.pbEdgePicture6.Location = new System.Drawing.Point(8, 88);
            this.pbEdgePicture6.Name = "pbEdgePicture6";
            this.pbEdgePicture6.Size = new System.Drawing.Size(7, 7);
            // 
            // pbEdgePicture5
            // 
            this.pbEdgePicture5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture5.BackgroundImage")));
            this.pbEdgePicture5.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture5.Image")));
            this.pbEdgePicture5.Location = new System.Drawing.Point(32, 80);
            this.pbEdgePicture5.Name = "pbEdgePicture5";
            // 
            // pbEdgePicture4
            // 
            this.pbEdgePicture4.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture4.Image")));
            this.pbEdgePicture4.Location = new System.Drawing.Point(64, 88);
            this.pbEdgePicture4.Name = "pbEdgePicture4";
            this.pbEdgePicture4.Size = new System.Drawing.Size(7, 7);
            // 
            // pbEdgePicture3
            // 
            this.pbEdgePicture3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture3.BackgroundImage")));
            this.pbEdgePicture3.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture3.Image")));
            this.pbEdgePicture3.Location = new System.Drawing.Point(56, 56);
            this.pbEdgePicture3.Name = "pbEdgePicture3";
            // 
            // pbEdgePicture2
            // 
            this.pbEdgePicture2.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture2.Image")));
            this.pbEdgePicture2.Location = new System.Drawing.Point(64, 40);
            this.pbEdgePicture2.Name = "pbEdgePicture2";
            this.pbEdgePicture2.Size = new System.Drawing.Size(7, 7);
            // 
            // pbEdgePicture1
            // 
            this.pbEdgePicture1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture1.BackgroundImage")));
            this.pbEdgePicture1.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture1.Image")));
            this.pbEdgePicture1.Location = new System.Drawing.Point(32, 40);
            this.pbEdgePicture1.Name = "pbEdgePicture1";
            // 
            // pbEdgePicture0
            // 
            this.pbEdgePicture0.Image = ((System.Drawing.Image)(resources.GetObject("pbEdgePicture0.Image")));
            this.pbEdgePicture0.Location = new System.Drawing.Point(8, 40);
            this.pbEdgePicture0.Name = "pbEdgePicture0";
            this.pbEdgePicture0.Size = new System.Drawing.Size(7, 7);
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
            this.pbDT_LeftStrechter.Location = new System.Drawing.Point(112, 48);
            this.pbDT_LeftStrechter.Name = "pbDT_LeftStrechter";
            // 
            // pbDT_LeftCorner
            // 
            this.pbDT_LeftCorner.Name = "pbDT_LeftCorner";
            // 
            // pbDT_RightStrechter
            // 
            this.pbDT_RightStrechter.Location = new System.Drawing.Point(240, 48);
            this.pbDT_RightStrechter.Name = "pbDT_RightStrechter";
            // 
            // pbDT_RightCorner
            // 
            this.pbDT_RightCorner.Location = new System.Drawing.Point(256, 48);
            this.pbDT_RightCorner.Name = "pbDT_RightCorner";
            // 
            // pbDT_LTab_LeftCorner_On
            // 
            this.pbDT_LTab_LeftCorner_On.Location = new System.Drawing.Point(128, 48);
            this.pbDT_LTab_LeftCorner_On.Name = "pbDT_LTab_LeftCorner_On";
            // 
            // pbDT_LTab_Center_On
            // 
            this.pbDT_LTab_Center_On.Location = new System.Drawing.Point(144, 48);
            this.pbDT_LTab_Center_On.Name = "pbDT_LTab_Center_On";
            // 
            // pbDT_LTab_RightCorner_On
            // 
            this.pbDT_LTab_RightCorner_On.Location = new System.Drawing.Point(160, 48);
            this.pbDT_LTab_RightCorner_On.Name = "pbDT_LTab_RightCorner_On";
            // 
            // pbDT_RTab_RightCorner_On
            // 
            this.pbDT_RTab_RightCorner_On.Location = new System.Drawing.Point(224, 48);
            this.pbDT_RTab_RightCorner_On.Name = "pbDT_RTab_RightCorner_On";
            // 
            // pbDT_RTab_Center_On
            // 
            this.pbDT_RTab_Center_On.Location = new System.Drawing.Point(208, 48);
            this.pbDT_RTab_Center_On.Name = "pbDT_RTab_Center_On";
            // 
            // pbDT_RTab_LeftCorner_On
            // 
            this.pbDT_RTab_LeftCorner_On.Location = new System.Drawing.Point(192, 48);
            this.pbDT_RTab_LeftCorner_On.Name = "pbDT_RTab_LeftCorner_On";
            // 
            // pbDT_LTab_BetweenTabs
            // 
            this.pbDT_LTab_BetweenTabs.Location = new System.Drawing.Point(176, 48);
            this.pbDT_LTab_BetweenTabs.Name = "pbDT_LTab_BetweenTabs";
            // 
            // pbDT_RTab_RightCorner_Off
            // 
            this.pbDT_RTab_RightCorner_Off.Location = new System.Drawing.Point(152, 112);
            this.pbDT_RTab_RightCorner_Off.Name = "pbDT_RTab_RightCorner_Off";
            // 
            // pbDT_RTab_Center_Off
            // 
            this.pbDT_RTab_Center_Off.Location = new System.Drawing.Point(152, 104);
            this.pbDT_RTab_Center_Off.Name = "pbDT_RTab_Center_Off";
            // 
            // pbDT_RTab_LeftCorner_Off
            // 
            this.pbDT_RTab_LeftCorner_Off.Location = new System.Drawing.Point(144, 104);
            this.pbDT_RTab_LeftCorner_Off.Name = "pbDT_RTab_LeftCorner_Off";
            // 
            // pbDT_LTab_RightCorner_Off
            // 
            this.pbDT_LTab_RightCorner_Off.Location = new System.Drawing.Point(136, 96);
            this.pbDT_LTab_RightCorner_Off.Name = "pbDT_LTab_RightCorner_Off";
            // 
            // pbDT_LTab_Center_Off
            // 
            this.pbDT_LTab_Center_Off.Location = new System.Drawing.Point(128, 88);
            this.pbDT_LTab_Center_Off.Name = "pbDT_LTab_Center_Off";
            // 
            // pbDT_LTab_LeftCorner_Off
            // 
            this.pbDT_LTab_LeftCorner_Off.Location = new System.Drawing.Point(120, 80);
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
            // pbFile
            // 
            this.pbFile.Image = ((System.Drawing.Image)(resources.GetObject("pbFile.Image")));
            this.pbFile.Location = new System.Drawing.Point(184, 72);
            this.pbFile.Name = "pbFile";
            this.pbFile.Size = new System.Drawing.Size(22, 12);
            this.pbFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbFile.TabIndex = 87;
            this.pbFile.TabStop = false;
            this.pbFile.Visible = false;
            // 
            // pbHelp
            // 
            this.pbHelp.Image = ((System.Drawing.Image)(resources.GetObject("pbHelp.Image")));
            this.pbHelp.Location = new System.Drawing.Point(0, 88);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(28, 12);
            this.pbHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbHelp.TabIndex = 89;
            this.pbHelp.TabStop = false;
            this.pbHelp.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panel1.Controls.Add(this.lblPopupMode);
            this.panel1.Controls.Add(this.pbBlack6);
            this.panel1.Controls.Add(this.pbBlack1);
            this.panel1.Controls.Add(this.pbBlack4);
            this.panel1.Controls.Add(this.pbBlack3);
            this.panel1.Controls.Add(this.pbBlack7);
            this.panel1.Controls.Add(this.pbBlack2);
            this.panel1.Controls.Add(this.pbBlack5);
            this.panel1.Controls.Add(this.pbBlack0);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(416, 32);
            this.panel1.TabIndex = 91;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // lblPopupMode
            // 
            this.lblPopupMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPopupMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lblPopupMode.Location = new System.Drawing.Point(248, 8);
            this.lblPopupMode.Name = "lblPopupMode";
            this.lblPopupMode.Size = new System.Drawing.Size(80, 16);
            this.lblPopupMode.TabIndex = 195;
            this.lblPopupMode.Text = "Popup Mode >";
            this.lblPopupMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pbBlack6
            // 
            this.pbBlack6.Image = ((System.Drawing.Image)(resources.GetObject("pbBlack6.Image")));
            this.pbBlack6.Location = new System.Drawing.Point(304, 40);
            this.pbBlack6.Name = "pbBlack6";
            this.pbBlack6.Size = new System.Drawing.Size(7, 7);
            this.pbBlack6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBlack6.TabIndex = 193;
            this.pbBlack6.TabStop = false;
            this.pbBlack6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pbBlack1
            // 
            this.pbBlack1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBlack1.BackgroundImage")));
            this.pbBlack1.Image = ((System.Drawing.Image)(resources.GetObject("pbBlack1.Image")));
            this.pbBlack1.Location = new System.Drawing.Point(320, 8);
            this.pbBlack1.Name = "pbBlack1";
            this.pbBlack1.Size = new System.Drawing.Size(7, 12);
            this.pbBlack1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBlack1.TabIndex = 188;
            this.pbBlack1.TabStop = false;
            this.pbBlack1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pbBlack4
            // 
            this.pbBlack4.Image = ((System.Drawing.Image)(resources.GetObject("pbBlack4.Image")));
            this.pbBlack4.Location = new System.Drawing.Point(336, 40);
            this.pbBlack4.Name = "pbBlack4";
            this.pbBlack4.Size = new System.Drawing.Size(7, 7);
            this.pbBlack4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBlack4.TabIndex = 192;
            this.pbBlack4.TabStop = false;
            this.pbBlack4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pbBlack3
            // 
            this.pbBlack3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBlack3.BackgroundImage")));
            this.pbBlack3.Image = ((System.Drawing.Image)(resources.GetObject("pbBlack3.Image")));
            this.pbBlack3.Location = new System.Drawing.Point(336, 24);
            this.pbBlack3.Name = "pbBlack3";
            this.pbBlack3.Size = new System.Drawing.Size(7, 7);
            this.pbBlack3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBlack3.TabIndex = 190;
            this.pbBlack3.TabStop = false;
            this.pbBlack3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pbBlack7
            // 
            this.pbBlack7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBlack7.BackgroundImage")));
            this.pbBlack7.Image = ((System.Drawing.Image)(resources.GetObject("pbBlack7.Image")));
            this.pbBlack7.Location = new System.Drawing.Point(304, 24);
            this.pbBlack7.Name = "pbBlack7";
            this.pbBlack7.Size = new System.Drawing.Size(7, 7);
            this.pbBlack7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBlack7.TabIndex = 194;
            this.pbBlack7.TabStop = false;
            this.pbBlack7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pbBlack2
            // 
            this.pbBlack2.Image = ((System.Drawing.Image)(resources.GetObject("pbBlack2.Image")));
            this.pbBlack2.Location = new System.Drawing.Point(336, 8);
            this.pbBlack2.Name = "pbBlack2";
            this.pbBlack2.Size = new System.Drawing.Size(7, 7);
            this.pbBlack2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBlack2.TabIndex = 189;
            this.pbBlack2.TabStop = false;
            this.pbBlack2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pbBlack5
            // 
            this.pbBlack5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBlack5.BackgroundImage")));
            this.pbBlack5.Image = ((System.Drawing.Image)(resources.GetObject("pbBlack5.Image")));
            this.pbBlack5.Location = new System.Drawing.Point(320, 40);
            this.pbBlack5.Name = "pbBlack5";
            this.pbBlack5.Size = new System.Drawing.Size(7, 7);
            this.pbBlack5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBlack5.TabIndex = 191;
            this.pbBlack5.TabStop = false;
            this.pbBlack5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pbBlack0
            // 
            this.pbBlack0.Image = ((System.Drawing.Image)(resources.GetObject("pbBlack0.Image")));
            this.pbBlack0.Location = new System.Drawing.Point(304, 8);
            this.pbBlack0.Name = "pbBlack0";
            this.pbBlack0.Size = new System.Drawing.Size(7, 7);
            this.pbBlack0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBlack0.TabIndex = 187;
            this.pbBlack0.TabStop = false;
            this.pbBlack0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pbWindows5
            // 
            this.pbWindows5.BackColor = System.Drawing.Color.Gray;
            this.pbWindows5.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows5.Image")));
            this.pbWindows5.Location = new System.Drawing.Point(352, 80);
            this.pbWindows5.Name = "pbWindows5";
            this.pbWindows5.Size = new System.Drawing.Size(16, 15);
            this.pbWindows5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows5.TabIndex = 106;
            this.pbWindows5.TabStop = false;
            this.pbWindows5.Visible = false;
            // 
            // pbWindows6
            // 
            this.pbWindows6.BackColor = System.Drawing.Color.Gray;
            this.pbWindows6.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows6.Image")));
            this.pbWindows6.Location = new System.Drawing.Point(344, 72);
            this.pbWindows6.Name = "pbWindows6";
            this.pbWindows6.Size = new System.Drawing.Size(16, 15);
            this.pbWindows6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows6.TabIndex = 105;
            this.pbWindows6.TabStop = false;
            this.pbWindows6.Visible = false;
            // 
            // pbWindows7
            // 
            this.pbWindows7.BackColor = System.Drawing.Color.Gray;
            this.pbWindows7.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows7.Image")));
            this.pbWindows7.Location = new System.Drawing.Point(336, 64);
            this.pbWindows7.Name = "pbWindows7";
            this.pbWindows7.Size = new System.Drawing.Size(16, 15);
            this.pbWindows7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows7.TabIndex = 104;
            this.pbWindows7.TabStop = false;
            this.pbWindows7.Visible = false;
            // 
            // pbWindows8
            // 
            this.pbWindows8.BackColor = System.Drawing.Color.Gray;
            this.pbWindows8.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows8.Image")));
            this.pbWindows8.Location = new System.Drawing.Point(328, 56);
            this.pbWindows8.Name = "pbWindows8";
            this.pbWindows8.Size = new System.Drawing.Size(16, 15);
            this.pbWindows8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows8.TabIndex = 103;
            this.pbWindows8.TabStop = false;
            this.pbWindows8.Visible = false;
            // 
            // pbWindows9
            // 
            this.pbWindows9.BackColor = System.Drawing.Color.Gray;
            this.pbWindows9.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows9.Image")));
            this.pbWindows9.Location = new System.Drawing.Point(320, 48);
            this.pbWindows9.Name = "pbWindows9";
            this.pbWindows9.Size = new System.Drawing.Size(16, 15);
            this.pbWindows9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows9.TabIndex = 102;
            this.pbWindows9.TabStop = false;
            this.pbWindows9.Visible = false;
            // 
            // pbWindows4
            // 
            this.pbWindows4.BackColor = System.Drawing.Color.Gray;
            this.pbWindows4.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows4.Image")));
            this.pbWindows4.Location = new System.Drawing.Point(312, 72);
            this.pbWindows4.Name = "pbWindows4";
            this.pbWindows4.Size = new System.Drawing.Size(16, 15);
            this.pbWindows4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows4.TabIndex = 101;
            this.pbWindows4.TabStop = false;
            this.pbWindows4.Visible = false;
            // 
            // pbWindows3
            // 
            this.pbWindows3.BackColor = System.Drawing.Color.Gray;
            this.pbWindows3.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows3.Image")));
            this.pbWindows3.Location = new System.Drawing.Point(304, 64);
            this.pbWindows3.Name = "pbWindows3";
            this.pbWindows3.Size = new System.Drawing.Size(16, 15);
            this.pbWindows3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows3.TabIndex = 100;
            this.pbWindows3.TabStop = false;
            this.pbWindows3.Visible = false;
            // 
            // pbWindows2
            // 
            this.pbWindows2.BackColor = System.Drawing.Color.Gray;
            this.pbWindows2.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows2.Image")));
            this.pbWindows2.Location = new System.Drawing.Point(296, 56);
            this.pbWindows2.Name = "pbWindows2";
            this.pbWindows2.Size = new System.Drawing.Size(16, 15);
            this.pbWindows2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows2.TabIndex = 99;
            this.pbWindows2.TabStop = false;
            this.pbWindows2.Visible = false;
            // 
            // pbWindows1
            // 
            this.pbWindows1.BackColor = System.Drawing.Color.Gray;
            this.pbWindows1.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows1.Image")));
            this.pbWindows1.Location = new System.Drawing.Point(288, 48);
            this.pbWindows1.Name = "pbWindows1";
            this.pbWindows1.Size = new System.Drawing.Size(16, 15);
            this.pbWindows1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows1.TabIndex = 98;
            this.pbWindows1.TabStop = false;
            this.pbWindows1.Visible = false;
            // 
            // pbWindows0
            // 
            this.pbWindows0.BackColor = System.Drawing.Color.Gray;
            this.pbWindows0.Image = ((System.Drawing.Image)(resources.GetObject("pbWindows0.Image")));
            this.pbWindows0.Location = new System.Drawing.Point(272, 40);
            this.pbWindows0.Name = "pbWindows0";
            this.pbWindows0.Size = new System.Drawing.Size(16, 15);
            this.pbWindows0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWindows0.TabIndex = 97;
            this.pbWindows0.TabStop = false;
            this.pbWindows0.Visible = false;
            // 
            // pbClose4
            // 
            this.pbClose4.BackColor = System.Drawing.Color.Gray;
            this.pbClose4.Image = ((System.Drawing.Image)(resources.GetObject("pbClose4.Image")));
            this.pbClose4.Location = new System.Drawing.Point(392, 80);
            this.pbClose4.Name = "pbClose4";
            this.pbClose4.Size = new System.Drawing.Size(16, 15);
            this.pbClose4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose4.TabIndex = 96;
            this.pbClose4.TabStop = false;
            this.pbClose4.Visible = false;
            // 
            // pbClose3
            // 
            this.pbClose3.BackColor = System.Drawing.Color.Gray;
            this.pbClose3.Image = ((System.Drawing.Image)(resources.GetObject("pbClose3.Image")));
            this.pbClose3.Location = new System.Drawing.Point(384, 72);
            this.pbClose3.Name = "pbClose3";
            this.pbClose3.Size = new System.Drawing.Size(16, 15);
            this.pbClose3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose3.TabIndex = 95;
            this.pbClose3.TabStop = false;
            this.pbClose3.Visible = false;
            // 
            // pbClose2
            // 
            this.pbClose2.BackColor = System.Drawing.Color.Gray;
            this.pbClose2.Image = ((System.Drawing.Image)(resources.GetObject("pbClose2.Image")));
            this.pbClose2.Location = new System.Drawing.Point(392, 64);
            this.pbClose2.Name = "pbClose2";
            this.pbClose2.Size = new System.Drawing.Size(16, 15);
            this.pbClose2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose2.TabIndex = 94;
            this.pbClose2.TabStop = false;
            this.pbClose2.Visible = false;
            // 
            // pbClose1
            // 
            this.pbClose1.BackColor = System.Drawing.Color.Gray;
            this.pbClose1.Image = ((System.Drawing.Image)(resources.GetObject("pbClose1.Image")));
            this.pbClose1.Location = new System.Drawing.Point(384, 56);
            this.pbClose1.Name = "pbClose1";
            this.pbClose1.Size = new System.Drawing.Size(16, 15);
            this.pbClose1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose1.TabIndex = 93;
            this.pbClose1.TabStop = false;
            this.pbClose1.Visible = false;
            // 
            // pbClose0
            // 
            this.pbClose0.BackColor = System.Drawing.Color.Gray;
            this.pbClose0.Image = ((System.Drawing.Image)(resources.GetObject("pbClose0.Image")));
            this.pbClose0.Location = new System.Drawing.Point(392, 48);
            this.pbClose0.Name = "pbClose0";
            this.pbClose0.Size = new System.Drawing.Size(16, 15);
            this.pbClose0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose0.TabIndex = 92;
            this.pbClose0.TabStop = false;
            this.pbClose0.Visible = false;
            // 
            // pbMin4
            // 
            this.pbMin4.BackColor = System.Drawing.Color.Gray;
            this.pbMin4.Image = ((System.Drawing.Image)(resources.GetObject("pbMin4.Image")));
            this.pbMin4.Location = new System.Drawing.Point(368, 136);
            this.pbMin4.Name = "pbMin4";
            this.pbMin4.Size = new System.Drawing.Size(16, 16);
            this.pbMin4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMin4.TabIndex = 111;
            this.pbMin4.TabStop = false;
            this.pbMin4.Visible = false;
            // 
            // pbMin3
            // 
            this.pbMin3.BackColor = System.Drawing.Color.Gray;
            this.pbMin3.Image = ((System.Drawing.Image)(resources.GetObject("pbMin3.Image")));
            this.pbMin3.Location = new System.Drawing.Point(360, 128);
            this.pbMin3.Name = "pbMin3";
            this.pbMin3.Size = new System.Drawing.Size(16, 16);
            this.pbMin3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMin3.TabIndex = 110;
            this.pbMin3.TabStop = false;
            this.pbMin3.Visible = false;
            // 
            // pbMin2
            // 
            this.pbMin2.BackColor = System.Drawing.Color.Gray;
            this.pbMin2.Image = ((System.Drawing.Image)(resources.GetObject("pbMin2.Image")));
            this.pbMin2.Location = new System.Drawing.Point(368, 120);
            this.pbMin2.Name = "pbMin2";
            this.pbMin2.Size = new System.Drawing.Size(16, 16);
            this.pbMin2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMin2.TabIndex = 109;
            this.pbMin2.TabStop = false;
            this.pbMin2.Visible = false;
            // 
            // pbMin1
            // 
            this.pbMin1.BackColor = System.Drawing.Color.Gray;
            this.pbMin1.Image = ((System.Drawing.Image)(resources.GetObject("pbMin1.Image")));
            this.pbMin1.Location = new System.Drawing.Point(360, 112);
            this.pbMin1.Name = "pbMin1";
            this.pbMin1.Size = new System.Drawing.Size(16, 16);
            this.pbMin1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMin1.TabIndex = 108;
            this.pbMin1.TabStop = false;
            this.pbMin1.Visible = false;
            // 
            // pbMin0
            // 
            this.pbMin0.BackColor = System.Drawing.Color.Gray;
            this.pbMin0.Image = ((System.Drawing.Image)(resources.GetObject("pbMin0.Image")));
            this.pbMin0.Location = new System.Drawing.Point(368, 104);
            this.pbMin0.Name = "pbMin0";
            this.pbMin0.Size = new System.Drawing.Size(16, 16);
            this.pbMin0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMin0.TabIndex = 107;
            this.pbMin0.TabStop = false;
            this.pbMin0.Visible = false;
            // 
            // pbBuyNow0
            // 
            this.pbBuyNow0.Image = ((System.Drawing.Image)(resources.GetObject("pbBuyNow0.Image")));
            this.pbBuyNow0.Location = new System.Drawing.Point(264, 160);
            this.pbBuyNow0.Name = "pbBuyNow0";
            this.pbBuyNow0.Size = new System.Drawing.Size(118, 20);
            this.pbBuyNow0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBuyNow0.TabIndex = 112;
            this.pbBuyNow0.TabStop = false;
            this.pbBuyNow0.Visible = false;
            // 
            // pbBuyNow1
            // 
            this.pbBuyNow1.Image = ((System.Drawing.Image)(resources.GetObject("pbBuyNow1.Image")));
            this.pbBuyNow1.Location = new System.Drawing.Point(280, 176);
            this.pbBuyNow1.Name = "pbBuyNow1";
            this.pbBuyNow1.Size = new System.Drawing.Size(118, 20);
            this.pbBuyNow1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBuyNow1.TabIndex = 113;
            this.pbBuyNow1.TabStop = false;
            this.pbBuyNow1.Visible = false;
            // 
            // pbBuyNow2
            // 
            this.pbBuyNow2.Image = ((System.Drawing.Image)(resources.GetObject("pbBuyNow2.Image")));
            this.pbBuyNow2.Location = new System.Drawing.Point(296, 192);
            this.pbBuyNow2.Name = "pbBuyNow2";
            this.pbBuyNow2.Size = new System.Drawing.Size(118, 20);
            this.pbBuyNow2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBuyNow2.TabIndex = 114;
            this.pbBuyNow2.TabStop = false;
            this.pbBuyNow2.Visible = false;
            // 
            // pbPoupOne_1
            // 
            this.pbPoupOne_1.BackColor = System.Drawing.Color.Gray;
            this.pbPoupOne_1.Image = ((System.Drawing.Image)(resources.GetObject("pbPoupOne_1.Image")));
            this.pbPoupOne_1.Location = new System.Drawing.Point(408, 136);
            this.pbPoupOne_1.Name = "pbPoupOne_1";
            this.pbPoupOne_1.Size = new System.Drawing.Size(32, 20);
            this.pbPoupOne_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPoupOne_1.TabIndex = 116;
            this.pbPoupOne_1.TabStop = false;
            this.pbPoupOne_1.Visible = false;
            // 
            // pbPoupOne_0
            // 
            this.pbPoupOne_0.BackColor = System.Drawing.Color.Gray;
            this.pbPoupOne_0.Image = ((System.Drawing.Image)(resources.GetObject("pbPoupOne_0.Image")));
            this.pbPoupOne_0.Location = new System.Drawing.Point(408, 112);
            this.pbPoupOne_0.Name = "pbPoupOne_0";
            this.pbPoupOne_0.Size = new System.Drawing.Size(32, 20);
            this.pbPoupOne_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPoupOne_0.TabIndex = 115;
            this.pbPoupOne_0.TabStop = false;
            this.pbPoupOne_0.Visible = false;
            // 
            // pbPoupMulti_1
            // 
            this.pbPoupMulti_1.BackColor = System.Drawing.Color.Gray;
            this.pbPoupMulti_1.Image = ((System.Drawing.Image)(resources.GetObject("pbPoupMulti_1.Image")));
            this.pbPoupMulti_1.Location = new System.Drawing.Point(456, 136);
            this.pbPoupMulti_1.Name = "pbPoupMulti_1";
            this.pbPoupMulti_1.Size = new System.Drawing.Size(32, 20);
            this.pbPoupMulti_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPoupMulti_1.TabIndex = 118;
            this.pbPoupMulti_1.TabStop = false;
            this.pbPoupMulti_1.Visible = false;
            // 
            // pbPoupMulti_0
            // 
            this.pbPoupMulti_0.BackColor = System.Drawing.Color.Gray;
            this.pbPoupMulti_0.Image = ((System.Drawing.Image)(resources.GetObject("pbPoupMulti_0.Image")));
            this.pbPoupMulti_0.Location = new System.Drawing.Point(456, 112);
            this.pbPoupMulti_0.Name = "pbPoupMulti_0";
            this.pbPoupMulti_0.Size = new System.Drawing.Size(32, 20);
            this.pbPoupMulti_0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPoupMulti_0.TabIndex = 117;
            this.pbPoupMulti_0.TabStop = false;
            this.pbPoupMulti_0.Visible = false;
            // 
            // pbPoupMultiActive
            // 
            this.pbPoupMultiActive.BackColor = System.Drawing.Color.Gray;
            this.pbPoupMultiActive.Image = ((System.Drawing.Image)(resources.GetObject("pbPoupMultiActive.Image")));
            this.pbPoupMultiActive.Location = new System.Drawing.Point(456, 160);
            this.pbPoupMultiActive.Name = "pbPoupMultiActive";
            this.pbPoupMultiActive.Size = new System.Drawing.Size(32, 20);
            this.pbPoupMultiActive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPoupMultiActive.TabIndex = 120;
            this.pbPoupMultiActive.TabStop = false;
            this.pbPoupMultiActive.Visible = false;
            // 
            // pbPoupOneActive
            // 
            this.pbPoupOneActive.BackColor = System.Drawing.Color.Gray;
            this.pbPoupOneActive.Image = ((System.Drawing.Image)(resources.GetObject("pbPoupOneActive.Image")));
            this.pbPoupOneActive.Location = new System.Drawing.Point(408, 160);
            this.pbPoupOneActive.Name = "pbPoupOneActive";
            this.pbPoupOneActive.Size = new System.Drawing.Size(32, 20);
            this.pbPoupOneActive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPoupOneActive.TabIndex = 119;
            this.pbPoupOneActive.TabStop = false;
            this.pbPoupOneActive.Visible = false;
            // 
            // HeaderCtrl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(53)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.pbPoupMultiActive);
            this.Controls.Add(this.pbPoupOneActive);
            this.Controls.Add(this.pbPoupMulti_1);
            this.Controls.Add(this.pbPoupMulti_0);
            this.Controls.Add(this.pbPoupOne_1);
            this.Controls.Add(this.pbPoupOne_0);
            this.Controls.Add(this.pbBuyNow2);
            this.Controls.Add(this.pbBuyNow1);
            this.Controls.Add(this.pbBuyNow0);
            this.Controls.Add(this.pbMin4);
            this.Controls.Add(this.pbMin3);
            this.Controls.Add(this.pbMin2);
            this.Controls.Add(this.pbMin1);
            this.Controls.Add(this.pbMin0);
            this.Controls.Add(this.pbWindows5);
            this.Controls.Add(this.pbWindows6);
            this.Controls.Add(this.pbWindows7);
            this.Controls.Add(this.pbWindows8);
            this.Controls.Add(this.pbWindows9);
            this.Controls.Add(this.pbWindows4);
            this.Controls.Add(this.pbWindows3);
            this.Controls.Add(this.pbWindows2);
            this.Controls.Add(this.pbWindows1);
            this.Controls.Add(this.pbWindows0);
            this.Controls.Add(this.pbClose4);
            this.Controls.Add(this.pbClose3);
            this.Controls.Add(this.pbClose2);
            this.Controls.Add(this.pbClose1);
            this.Controls.Add(this.pbClose0);
            this.Controls.Add(this.pbHelp);
            this.Controls.Add(this.pbFile);
            this.Controls.Add(this.panel1);
            this.Name = "HeaderCtrl";
            this.Size = new System.Drawing.Size(528, 240);
            this.Resize += new System.EventHandler(this.HeaderCtrl_Resize);
            this.Load += new System.EventHandler(this.HeaderCtrl_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pbFile, 0);
            this.Controls.SetChildIndex(this.pbHelp, 0);
            this.Controls.SetChildIndex(this.pbClose0, 0);
            this.Controls.SetChildIndex(this.pbClose1, 0);
            this.Controls.SetChildIndex(this.pbClose2, 0);
            this.Controls.SetChildIndex(this.pbClose3, 0);
            this.Controls.SetChildIndex(this.pbClose4, 0);
            this.Controls.SetChildIndex(this.pbWindows0, 0);
            this.Controls.SetChildIndex(this.pbWindows1, 0);
            this.Controls.SetChildIndex(this.pbWindows2, 0);
            this.Controls.SetChildIndex(this.pbWindows3, 0);
            this.Controls.SetChildIndex(this.pbWindows4, 0);
            this.Controls.SetChildIndex(this.pbWindows9, 0);
            this.Controls.SetChildIndex(this.pbWindows8, 0);
            this.Controls.SetChildIndex(this.pbWindows7, 0);
            this.Controls.SetChildIndex(this.pbWindows6, 0);
            this.Controls.SetChildIndex(this.pbWindows5, 0);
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
            this.Controls.SetChildIndex(this.pbMin0, 0);
            this.Controls.SetChildIndex(this.pbMin1, 0);
            this.Controls.SetChildIndex(this.pbMin2, 0);
            this.Controls.SetChildIndex(this.pbMin3, 0);
            this.Controls.SetChildIndex(this.pbMin4, 0);
            this.Controls.SetChildIndex(this.pbBuyNow0, 0);
            this.Controls.SetChildIndex(this.pbBuyNow1, 0);
            this.Controls.SetChildIndex(this.pbBuyNow2, 0);
            this.Controls.SetChildIndex(this.pbPoupOne_0, 0);
            this.Controls.SetChildIndex(this.pbPoupOne_1, 0);
            this.Controls.SetChildIndex(this.pbPoupMulti_0, 0);
            this.Controls.SetChildIndex(this.pbPoupMulti_1, 0);
            this.Controls.SetChildIndex(this.pbPoupOneActive, 0);
            this.Controls.SetChildIndex(this.pbPoupMultiActive, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
