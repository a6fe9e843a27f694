/*
 * A horizontal bar control built on BaseCtrl that sets its own height to match pictureBox1. It
 * keeps pictureBox1 horizontally centred whenever it is resized. Centring runs through the Resize
 * handler that InitializeComponent wires up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Clip.CustomControls
{
    /// <summary>
    /// Most child picture boxes come from BaseCtrl; InitializeComponent only names them, hides the
    /// tab buttons and edge pictures, and moves each to the front of the z-order in turn.
    /// </summary>
    public class ControlBarHorizontal : BaseCtrl
    {
        public ControlBarHorizontal()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which creates pictureBox1. It shrinks the
            // designer height of 12 to pictureBox1's height of 10, and the size change raises
            // Resize so pictureBox1 is centred at once.
            this.Size = new Size(this.Width, this.pictureBox1.Height);
        }



        #region Component Designer generated code
        /// <summary>
        /// Created at (0, 0) with size 127 by 10 and hidden at first; its height sets the bar's
        /// height and its width drives the centring.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; base.Dispose then disposes the child
            // controls added to Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();

            this.tabButtonLeft.Name = "tabButtonLeft";
            this.tabButtonLeft.Visible = false;
            this.tabButtonRight.Name = "tabButtonRight";
            this.tabButtonRight.Visible = false;
            this.pbTabButtonLeft_1.Name = "pbTabButtonLeft_1";


            this.pbTabButtonLeft_0.Name = "pbTabButtonLeft_0";

            this.pbTabButtonLeft_2.Name = "pbTabButtonLeft_2";

            this.pbTabButtonLeft_3.Name = "pbTabButtonLeft_3";

            this.pbTabButtonLeft_4.Name = "pbTabButtonLeft_4";


            this.pbTabButtonRight_4.Name = "pbTabButtonRight_4";


            this.pbTabButtonRight_3.Name = "pbTabButtonRight_3";


            this.pbTabButtonRight_2.Name = "pbTabButtonRight_2";


            this.pbTabButtonRight_1.Name = "pbTabButtonRight_1";


            this.pbTabButtonRight_0.Name = "pbTabButtonRight_0";


            this.pbTabButtonLeft_4Alt.Name = "pbTabButtonLeft_4Alt";


            this.pbTabButtonLeft_2Alt.Name = "pbTabButtonLeft_2Alt";


            this.pbTabButtonLeft_1Alt.Name = "pbTabButtonLeft_1Alt";


            this.pbTabButtonLeft_0Alt.Name = "pbTabButtonLeft_0Alt";


            this.pbTabButtonRight_3Alt.Name = "pbTabButtonRight_3Alt";


            this.pbTabButtonRight_2Alt.Name = "pbTabButtonRight_2Alt";


            this.pbTabButtonRight_0Alt.Name = "pbTabButtonRight_0Alt";


            this.pbTabButtonLeft_3Alt.Name = "pbTabButtonLeft_3Alt";


            this.pbTabButtonRight_4Alt.Name = "pbTabButtonRight_4Alt";

            this.pbTabButtonRight_1Alt.Name = "pbTabButtonRight_1Alt";


            this.pbEdgePicture7.Name = "pbEdgePicture7";
            this.pbEdgePicture7.Visible = false;

            this.pbEdgePicture6.Name = "pbEdgePicture6";
            this.pbEdgePicture6.Visible = false;

            this.pbEdgePicture5.Name = "pbEdgePicture5";
            this.pbEdgePicture5.Visible = false;

            this.pbEdgePicture4.Name = "pbEdgePicture4";
            this.pbEdgePicture4.Visible = false;

            this.pbEdgePicture3.Name = "pbEdgePicture3";
            this.pbEdgePicture3.Visible = false;

            this.pbEdgePicture2.Name = "pbEdgePicture2";
            this.pbEdgePicture2.Visible = false;

            this.pbEdgePicture1.Name = "pbEdgePicture1";
            this.pbEdgePicture1.Visible = false;

            this.pbEdgePicture0.Name = "pbEdgePicture0";
            this.pbEdgePicture0.Visible = false;

            this.pbRighEndTab_2A.Name = "pbRighEndTab_2A";

            this.pbRighEndTab_2B.Name = "pbRighEndTab_2B";

            this.pbRighEndTab_2C.Name = "pbRighEndTab_2C";

            this.pbDT_LeftStrechter.Name = "pbDT_LeftStrechter";

            this.pbDT_LeftCorner.Name = "pbDT_LeftCorner";

            this.pbDT_RightStrechter.Name = "pbDT_RightStrechter";

            this.pbDT_RightCorner.Name = "pbDT_RightCorner";

            this.pbDT_LTab_LeftCorner_On.Name = "pbDT_LTab_LeftCorner_On";

            this.pbDT_LTab_Center_On.Name = "pbDT_LTab_Center_On";

            this.pbDT_LTab_RightCorner_On.Name = "pbDT_LTab_RightCorner_On";

            this.pbDT_RTab_RightCorner_On.Name = "pbDT_RTab_RightCorner_On";

            this.pbDT_RTab_Center_On.Name = "pbDT_RTab_Center_On";

            this.pbDT_RTab_LeftCorner_On.Name = "pbDT_RTab_LeftCorner_On";

            this.pbDT_LTab_BetweenTabs.Name = "pbDT_LTab_BetweenTabs";

            this.pbDT_RTab_RightCorner_Off.Name = "pbDT_RTab_RightCorner_Off";

            this.pbDT_RTab_Center_Off.Name = "pbDT_RTab_Center_Off";

            this.pbDT_RTab_LeftCorner_Off.Name = "pbDT_RTab_LeftCorner_Off";

            this.pbDT_LTab_RightCorner_Off.Name = "pbDT_LTab_RightCorner_Off";

            this.pbDT_LTab_Center_Off.Name = "pbDT_LTab_Center_Off";

            this.pbDT_LTab_LeftCorner_Off.Name = "pbDT_LTab_LeftCorner_Off";

            this.pbLeftEndTab_0C.Name = "pbLeftEndTab_0C";

            this.pbLeftEndTab_0B.Name = "pbLeftEndTab_0B";

            this.pbLeftEndTab_0A.Name = "pbLeftEndTab_0A";


            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(53)))), ((int)(((byte)(56)))));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(127, 10);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 27;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            //
            // ControlBarHorizontal
            //
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.Controls.Add(this.pictureBox1);
            this.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.Name = "ControlBarHorizontal";
            this.Size = new System.Drawing.Size(312, 12);
            this.Click += new System.EventHandler(this.ControlBarHorizontal_Click);
            this.Resize += new System.EventHandler(this.ControlBarHorizontal_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBarHorizontal_Paint);


            this.Controls.SetChildIndex(this.pictureBox1, 0);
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
        #endregion

        /// <summary>
        /// Centres pictureBox1 horizontally. If pictureBox1 is wider than the bar, the offset goes
        /// negative and it overhangs both edges equally: for a width of 100, (100 - 127) / 2 =
        /// -13.5, which rounds to -14.
        /// </summary>
        private void adjustPositionOfHandels()
        {
            // For a width of 312 and a pictureBox1 width of 127, the left offset is (312 - 127) /
            // 2 = 92.5. Convert.ToInt32 rounds that half to even, giving 92.
            int widthAllowedOnLeft = Convert.ToInt32(((float)this.Width - (float)this.pictureBox1.Width) / 2f);
            // Only X changes, so the vertical position set by the designer is kept.
            this.pictureBox1.Location = new Point(widthAllowedOnLeft, this.pictureBox1.Location.Y);
        }
        /// <summary>
        /// This handler runs on every size change, so pictureBox1 stays centred without any
        /// explicit call.
        /// </summary>
        private void ControlBarHorizontal_Resize(object sender, EventArgs e)
        {
            this.adjustPositionOfHandels();
        }
        private void ControlBarHorizontal_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to Paint but adds no drawing of its own.
        /// </summary>
        private void ControlBarHorizontal_Paint(object sender, PaintEventArgs e)
        {
        }


    }
}
