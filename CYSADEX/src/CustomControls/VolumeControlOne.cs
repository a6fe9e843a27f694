/*
 * Provides a horizontal volume slider whose knob is a BitmapButton dragged over a background
 * picture, with a highlight picture stretched from the left edge to the knob. A hidden TrackBar
 * holds the numeric value and its range. Dragging moves the knob, resizes the highlight, converts
 * the knob's left edge into a value, and raises OnSliderChange. Setting TrackBar_Value runs the
 * other way and places the knob from the value. Pressing the knob also clears mute and reports it
 * through OnMuteButton.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Runtime.InteropServices; // DllImport



namespace CYSADEX.CustomControls
{
    public class VolumeControlOne : UserControl
    {
        public event OnSliderChangeEventHandeler OnSliderChange;
        public event OnMuteButtonEvent OnMuteButton;

        // Pointer positions.
        int pointerLeft = 0;
        int pointerRight;

        /// <summary>
        /// Horizontal offset inside the knob where the left button was pressed, kept so that
        /// dragging holds the same grab point under the cursor.
        /// </summary>
        int pbMouseDown_X;
        int pbMouseDown_X_EdgeOffset;

        ToolTip toolTip1 = new ToolTip();

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PictureBox pbBackGround;
        private System.Windows.Forms.PictureBox pbCenter0;
        private System.Windows.Forms.PictureBox pbCenter1;
        private System.Windows.Forms.PictureBox pbCenter2;
        private System.Windows.Forms.PictureBox pbCenter3;
        private System.Windows.Forms.PictureBox pbCenter4;
        private System.Windows.Forms.Timer timerSlider;
        private System.Windows.Forms.TrackBar trackBar;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.PictureBox pbBackImageHiLite;
        public System.Windows.Forms.PictureBox pbBackImage;

        public bool Mute
        {
            get { return mute; }
            set { mute = value; }
        }
        bool mute = false;

        public int TrackBar_Value
        {
            get { return trackBar.Value; }
            set
            {
                // Out-of-range values are clamped to the TrackBar's limits, so the setter never
                // throws for them, and the knob is then repositioned from the stored value.
                if (value <= trackBar.Minimum)
                {
                    trackBar.Value = trackBar.Minimum;
                }
                else if (value >= trackBar.Maximum)
                {
                    trackBar.Value = trackBar.Maximum;
                }
                else
                {
                    trackBar.Value = value;
                }
                TrackBarPositionElements();
            }
        }

        public int TrackBar_Maximum
        {
            get { return trackBar.Maximum; }
            set
            {
                // pointerRight and pointerLeft only follow the range limits that were set.
                trackBar.Maximum = value;
                pointerRight = trackBar.Maximum;
            }
        }

        public int TrackBar_Minimum
        {
            get { return trackBar.Minimum; }
            set
            {
                trackBar.Minimum = value;
                pointerLeft = trackBar.Minimum;
            }
        }

		protected BitmapButton bmbCenter = new BitmapButton();

        public enum ImageType
        {
            Disabled = 0,
            Active = 1,
            MouseOver = 2,
            MouseDown = 3
        };

        /// <summary>
        /// InitializeComponent must run first, because InitializeButtons reads the images of the
        /// hidden pbCenter pictures. The highlight starts at the origin with width 0 and grows as
        /// the knob moves.
        /// </summary>
        public VolumeControlOne()
        {
            InitializeComponent();
			InitializeButtons();

            this.pbBackImage.Location = new Point(0, 0);
            this.pbBackImageHiLite.Location = new Point(0, 0);
            this.pbBackImageHiLite.Width = 0;
            this.pbBackImageHiLite.Visible = true;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VolumeControlOne));
            this.pbCenter0 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pbBackGround = new System.Windows.Forms.PictureBox();
            this.pbBackImage = new System.Windows.Forms.PictureBox();
            this.pbCenter1 = new System.Windows.Forms.PictureBox();
            this.pbCenter2 = new System.Windows.Forms.PictureBox();
            this.pbCenter3 = new System.Windows.Forms.PictureBox();
            this.pbCenter4 = new System.Windows.Forms.PictureBox();
            this.pbBackImageHiLite = new System.Windows.Forms.PictureBox();
            this.timerSlider = new System.Windows.Forms.Timer(this.components);
            this.trackBar = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // pbCenter0
            // 
            this.pbCenter0.BackColor = System.Drawing.Color.Gray;
            this.pbCenter0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCenter0.Image = ((System.Drawing.Image)(resources.GetObject("pbCenter0.Image")));
            this.pbCenter0.Location = new System.Drawing.Point(99, 6);
            this.pbCenter0.Name = "pbCenter0";
            this.pbCenter0.Size = new System.Drawing.Size(15, 14);
            this.pbCenter0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCenter0.TabIndex = 3;
            this.pbCenter0.TabStop = false;
            this.pbCenter0.Visible = false;
            this.pbCenter0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbCenter_MouseMove);
            this.pbCenter0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbCenter_MouseDown);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(5, 14);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(18, 11);
            this.textBox1.TabIndex = 7;
            this.textBox1.Text = "";
            this.textBox1.Visible = false;
            // 
            // pbBackGround
            // 
            this.pbBackGround.Image = ((System.Drawing.Image)(resources.GetObject("pbBackGround.Image")));
            this.pbBackGround.Location = new System.Drawing.Point(27, 70);
            this.pbBackGround.Name = "pbBackGround";
            this.pbBackGround.Size = new System.Drawing.Size(91, 32);
            this.pbBackGround.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBackGround.TabIndex = 8;
            this.pbBackGround.TabStop = false;
            // 
            // pbBackImage
            // 
            this.pbBackImage.Image = ((System.Drawing.Image)(resources.GetObject("pbBackImage.Image")));
            this.pbBackImage.Location = new System.Drawing.Point(5, 3);
            this.pbBackImage.Name = "pbBackImage";
            this.pbBackImage.Size = new System.Drawing.Size(77, 24);
            this.pbBackImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBackImage.TabIndex = 8;
            this.pbBackImage.TabStop = false;
            this.pbBackImage.Click += new System.EventHandler(this.pbBackImage_Click);
            // 
            // pbCenter1
            // 
            this.pbCenter1.BackColor = System.Drawing.Color.Gray;
            this.pbCenter1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCenter1.Image = ((System.Drawing.Image)(resources.GetObject("pbCenter1.Image")));
            this.pbCenter1.Location = new System.Drawing.Point(99, 13);
            this.pbCenter1.Name = "pbCenter1";
            this.pbCenter1.Size = new System.Drawing.Size(15, 14);
            this.pbCenter1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCenter1.TabIndex = 9;
            this.pbCenter1.TabStop = false;
            this.pbCenter1.Visible = false;
            // 
            // pbCenter2
            // 
            this.pbCenter2.BackColor = System.Drawing.Color.Gray;
            this.pbCenter2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCenter2.Image = ((System.Drawing.Image)(resources.GetObject("pbCenter2.Image")));
            this.pbCenter2.Location = new System.Drawing.Point(99, 21);
            this.pbCenter2.Name = "pbCenter2";
            this.pbCenter2.Size = new System.Drawing.Size(15, 14);
            this.pbCenter2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCenter2.TabIndex = 10;
            this.pbCenter2.TabStop = false;
            this.pbCenter2.Visible = false;
            // 
            // pbCenter3
            // 
            this.pbCenter3.BackColor = System.Drawing.Color.Gray;
            this.pbCenter3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCenter3.Image = ((System.Drawing.Image)(resources.GetObject("pbCenter3.Image")));
            this.pbCenter3.Location = new System.Drawing.Point(99, 30);
            this.pbCenter3.Name = "pbCenter3";
            this.pbCenter3.Size = new System.Drawing.Size(15, 14);
            this.pbCenter3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCenter3.TabIndex = 11;
            this.pbCenter3.TabStop = false;
            this.pbCenter3.Visible = false;
            // 
            // pbCenter4
            // 
            this.pbCenter4.BackColor = System.Drawing.Color.Gray;
            this.pbCenter4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCenter4.Image = ((System.Drawing.Image)(resources.GetObject("pbCenter4.Image")));
            this.pbCenter4.Location = new System.Drawing.Point(99, 39);
            this.pbCenter4.Name = "pbCenter4";
            this.pbCenter4.Size = new System.Drawing.Size(15, 14);
            this.pbCenter4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCenter4.TabIndex = 12;
            this.pbCenter4.TabStop = false;
            this.pbCenter4.Visible = false;
            // 
            // pbBackImageHiLite
            // 
            this.pbBackImageHiLite.Image = ((System.Drawing.Image)(resources.GetObject("pbBackImageHiLite.Image")));
            this.pbBackImageHiLite.Location = new System.Drawing.Point(5, 57);
            this.pbBackImageHiLite.Name = "pbBackImageHiLite";
            this.pbBackImageHiLite.Size = new System.Drawing.Size(77, 24);
            this.pbBackImageHiLite.TabIndex = 13;
            this.pbBackImageHiLite.TabStop = false;
            // 
            // timerSlider
            // 
            this.timerSlider.Interval = 50;
            this.timerSlider.Tick += new System.EventHandler(this.timerSlider_Tick);
            // 
            // trackBar
            // 
            this.trackBar.AutoSize = false;
            this.trackBar.BackColor = System.Drawing.Color.DimGray;
            this.trackBar.Location = new System.Drawing.Point(16, 29);
            this.trackBar.Maximum = 10000;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(55, 19);
            this.trackBar.TabIndex = 0;
            this.trackBar.TickFrequency = 50;
            this.trackBar.Visible = false;
            // 
            // VolumeControlOne
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pbBackImageHiLite);
            this.Controls.Add(this.pbCenter4);
            this.Controls.Add(this.pbCenter3);
            this.Controls.Add(this.pbCenter2);
            this.Controls.Add(this.pbCenter1);
            this.Controls.Add(this.pbCenter0);
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.pbBackImage);
            this.Name = "VolumeControlOne";
            this.Size = new System.Drawing.Size(119, 85);
            this.Load += new System.EventHandler(this.VolumeControlOne_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Places the knob from the current value, then derives the value back from where the knob
        /// ended up, so the value and the knob start out matching.
        /// </summary>
        private void VolumeControlOne_Load(object sender, EventArgs e)
        {
            TrackBarPositionElements();
            SetValueFromPositionOnTrackbar();
        }


        void TrackBarPositionElements()
        {
            // Scales the free travel (background width minus knob picture width and the 2-pixel
            // margins) by the value divided by the maximum. The knob sits 2 pixels right of that
            // point and the highlight ends under it.
            int x = Convert.ToInt32(((this.pbBackImage.Width - this.pbCenter0.Width - 4)*(((float)TrackBar_Value)/trackBar.Maximum)));
			bmbCenter.Location = new Point(x + 2, 5);
            this.pbBackImageHiLite.Width = x + 2;

        }

		/// <summary>
		/// Copies the images of the hidden designer pictures into the knob, wires it to the same
		/// drag handlers as pbCenter0, and brings it to the front so it draws above the background
		/// pictures.
		/// </summary>
		public void InitializeButtons()
		{
			bmbCenter.LoadButtonImage(pbCenter0.Image);
			bmbCenter.ImageRollover[0] = pbCenter0.Image;
			bmbCenter.ImageRollover[1] = pbCenter1.Image;
			bmbCenter.ImageRollover[2] = pbCenter2.Image;
			bmbCenter.ImageRollover[3] = pbCenter3.Image;
			bmbCenter.ImageRollover[4] = pbCenter4.Image;
			bmbCenter.MouseMove += new MouseEventHandler(pbCenter_MouseMove);
			bmbCenter.MouseDown += new MouseEventHandler(pbCenter_MouseDown);
			this.Controls.Add(bmbCenter);
			bmbCenter.BringToFront();
		}

        public void SetValueFromPositionOnTrackbar()
        {

            int availableMovement;
            int position;
            int value;

            // The knob's left edge can travel only the background width minus the knob width and
            // the 2-pixel margins. That distance maps to the full value range.
            availableMovement = this.pbBackImage.Width - this.bmbCenter.Width - 4;


            // Example: with 62 pixels of travel, a knob Left of 33 and the designer Maximum of
            // 10000, position is 0.5 × 10000 = 5000.
            position = Convert.ToInt32(((float)(this.bmbCenter.Left - 2) / (float)availableMovement) * (float)trackBar.Maximum);

            // The calculation is made to accomondate all intervals between steps i.e. maximum/minimum

            if (position <= trackBar.Minimum)
            {
                trackBar.Value = trackBar.Minimum;
            }
            else if (position >= trackBar.Maximum)
            {
                trackBar.Value = trackBar.Maximum;
            }
            else
            {
                trackBar.Value = position;
            }

            // Mirrors the value into the hidden text box.
            textBox1.Text = trackBar.Value.ToString() ;



        }

        private void pbCenter_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.pbBackImage.Invalidate();

                Point mouse_position;

                // Reads the screen cursor rather than e.X, because e is relative to the knob,
                // which is itself moving.
                mouse_position = Cursor.Position;
                mouse_position = this.PointToClient(mouse_position);

                int newPosition;
                // Subtracting the grab offset keeps the point that was pressed under the cursor.
                newPosition = mouse_position.X - pbMouseDown_X;

                // Clamps the knob to a 2-pixel margin on each side of the background track.
                if (newPosition <= 2)
                {
                    bmbCenter.Location = new Point(2, bmbCenter.Top);
                }
                else if ((newPosition + bmbCenter.Width + 2) >= this.pbBackImage.Width)
                {
                    bmbCenter.Location = new Point(this.pbBackImage.Width - bmbCenter.Width - 2, bmbCenter.Top);
                }
                else
                {
                    bmbCenter.Location = new Point(newPosition, bmbCenter.Top);
                }

                this.pbBackImageHiLite.Visible = true;
                // The highlight ends at the knob's left edge during a drag.
                this.pbBackImageHiLite.Width = bmbCenter.Left;

                SetValueFromPositionOnTrackbar();


                // Fires on every move while the left button is held, even when the value did not
                // change.
                if (OnSliderChange != null)
                {
                    OnSliderChange(trackBar.Value);
                }

                pbBackImage.Invalidate();

                pbBackImage.Invalidate();
            }
        }


        private void pbCenter_MouseDown(object sender, MouseEventArgs e)
        {
            // Records the grab offset before any MouseMove uses it.
            pbMouseDown_X = e.X;

            // Any press on the knob unmutes. The event fires only on a change from muted to
            // unmuted, always with false.
            if (mute == true)
            {
                mute = false;

                if (OnMuteButton != null)
                {
                    OnMuteButton(mute);
                }

            }
        }

        private void pbRightMarker_MouseDown(object sender, MouseEventArgs e)
        {
            pbMouseDown_X_EdgeOffset = e.X;
        }

        private void pbBackImage_Click(object sender, EventArgs e)
        {
            // Clicking the background picture hides the whole slider.
            this.Visible = false;
        }


        private void timerSlider_Tick(object sender, EventArgs e)
        {
            timerSlider.Enabled = false;
        }


    }

}
