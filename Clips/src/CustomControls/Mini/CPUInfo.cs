/*
 * Polls total processor load every half second and shows it as one bar image. Each timer tick
 * reads the performance counter, rounds the reading to an int and assigns it to CPULoad, whose
 * setter calls updateCPUDisplay. That method maps the percentage to one of the hidden bar picture
 * boxes and copies its image into pbBarDisplay, the only bar that is shown. The constructor lines
 * up the tag, label image and display bar in one row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Clip.CustomControls.Mini
{
	/// <summary>
	/// Summary description for CPUInfo.
	/// </summary>
	public class CPUInfo : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Reads the "_Total" instance of processor time; it is set up in the constructor and
        /// sampled once per tick.
        /// </summary>
        protected System.Diagnostics.PerformanceCounter cpuCounter;

        /// <summary>
        /// Last load in percent, normally 0 to 100; the displayed bar image depends only on this
        /// value.
        /// </summary>
        private int cpuLoad = 0;           
        /// <summary>
        /// Reading returns the last stored percentage without sampling the counter, so between
        /// ticks the value can be up to half a second old.
        /// </summary>
        public int CPULoad
        {
            get
            {
                return cpuLoad;
            }
            // The setter redraws right away, so the timer and any outside caller reach the display
            // through the same path.
            set
            {
                cpuLoad = value;
                // The redraw is unconditional, so assigning the same value again reassigns the
                // same stored image.
                updateCPUDisplay();
            }
        }

        #region -- COMPONENTS -- 

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// It starts hidden, disabled and empty. Its only later change in this class is the colour
        /// assignment in updateCPUDisplay.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// The bar boxes other than pbBarDisplay act only as an image store, and all but pbBar0
        /// start hidden.
        /// </summary>
        private System.Windows.Forms.PictureBox pbBar0;
        /// <summary>
        /// For N from 2 to 9, bar N covers loads from 10*(N-1)+1 to 10*N; for example, pbBar3
        /// covers 21 to 30. Bar 1 covers only 6 to 10, because 1 to 5 take the half image.
        /// </summary>
        private System.Windows.Forms.PictureBox pbBar1;
        private System.Windows.Forms.PictureBox pbBar2;
        private System.Windows.Forms.PictureBox pbBar3;
        private System.Windows.Forms.PictureBox pbBar4;
        private System.Windows.Forms.PictureBox pbBar5;
        private System.Windows.Forms.PictureBox pbBar6;
        private System.Windows.Forms.PictureBox pbBar7;
        private System.Windows.Forms.PictureBox pbBar8;
        private System.Windows.Forms.PictureBox pbBar9;
        /// <summary>
        /// Chosen only when the load is exactly 100.
        /// </summary>
        private System.Windows.Forms.PictureBox pbBar10;
        /// <summary>
        /// pbBar0Half covers 1 to 5 and any negative value, and pbBar9Half covers 91 to 99.
        /// </summary>
        private System.Windows.Forms.PictureBox pbBar0Half;
        private System.Windows.Forms.PictureBox pbBar9Half;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// It keeps its initial resource image until the first update. The constructor replaces its
        /// designer location of (24, 0).
        /// </summary>
        private System.Windows.Forms.PictureBox pbBarDisplay;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// pbTag and pictureBox1 use AutoSize, so their designer sizes give way to their image
        /// sizes, and the constructor's placement relies on that.
        /// </summary>
        private System.Windows.Forms.PictureBox pbTag;

        #endregion // -- COMPONENTS -- 

        public CPUInfo()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            
            // The three Location changes are applied together in one layout pass at ResumeLayout.
            this.SuspendLayout();

            // pbTag uses AutoSize, so Right is the width of its image. pictureBox1 starts there,
            // and the bar starts 8 px further right and 1 px down.
            pbTag.Location = new Point(0, 0);
            // Right is read after pbTag is moved to (0, 0), so it equals the tag width. If the tag
            // image is 20 px wide, pictureBox1 starts at x = 20 and the bar at x = 28.
            pictureBox1.Location = new Point( pbTag.Right, 0 );
            // The bar is placed from pbTag, not from pictureBox1, so it lies within pictureBox1's
            // span whenever that image is wider than 8 px. pbBarDisplay was added to Controls
            // before pictureBox1, so it is drawn in front.
            pbBarDisplay.Location = new Point( pbTag.Right + 8, 1 );

            // The counter is set up after InitializeComponent has already enabled timer1, but
            // ticks arrive only through the message loop, after the constructor has returned.
            cpuCounter = new System.Diagnostics.PerformanceCounter();

            // All three names together select one counter. A missing or wrong name surfaces only
            // when NextValue is first called.
            cpuCounter.CategoryName = "Processor";
            cpuCounter.CounterName = "% Processor Time";
            cpuCounter.InstanceName = "_Total";

            this.ResumeLayout();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed members are released only on explicit disposal. The finalizer path goes
			// straight to the base call.
			if( disposing )
			{
                // timer1 was created with this container, so disposing it here also stops the
                // polling.
                if (components != null)
                {
                    components.Dispose();
                }
                // cpuCounter is not held in components, so it must be disposed on its own.
                if (cpuCounter != null)
                {
                    cpuCounter.Dispose();
                }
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CPUInfo));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pbBar0 = new System.Windows.Forms.PictureBox();
            this.pbBar1 = new System.Windows.Forms.PictureBox();
            this.pbBar2 = new System.Windows.Forms.PictureBox();
            this.pbBar3 = new System.Windows.Forms.PictureBox();
            this.pbBar4 = new System.Windows.Forms.PictureBox();
            this.pbBar5 = new System.Windows.Forms.PictureBox();
            this.pbBar6 = new System.Windows.Forms.PictureBox();
            this.pbBar7 = new System.Windows.Forms.PictureBox();
            this.pbBar8 = new System.Windows.Forms.PictureBox();
            this.pbBar9 = new System.Windows.Forms.PictureBox();
            this.pbBar10 = new System.Windows.Forms.PictureBox();
            this.pbBar0Half = new System.Windows.Forms.PictureBox();
            this.pbBar9Half = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pbBarDisplay = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbTag = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.AutoSize = false;
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(56)), ((System.Byte)(52)), ((System.Byte)(49)));
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Enabled = false;
            this.textBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(194)), ((System.Byte)(37)));
            this.textBox1.Location = new System.Drawing.Point(136, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(32, 15);
            this.textBox1.TabIndex = 3;
            this.textBox1.Text = "";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox1.Visible = false;
            this.textBox1.WordWrap = false;
            // 
            // pbBar0
            // 
            this.pbBar0.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar0.Image = ((System.Drawing.Image)(resources.GetObject("pbBar0.Image")));
            this.pbBar0.Location = new System.Drawing.Point(0, 24);
            this.pbBar0.Name = "pbBar0";
            this.pbBar0.Size = new System.Drawing.Size(40, 6);
            this.pbBar0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar0.TabIndex = 4;
            this.pbBar0.TabStop = false;
            // 
            // pbBar1
            // 
            this.pbBar1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar1.Image = ((System.Drawing.Image)(resources.GetObject("pbBar1.Image")));
            this.pbBar1.Location = new System.Drawing.Point(8, 32);
            this.pbBar1.Name = "pbBar1";
            this.pbBar1.Size = new System.Drawing.Size(40, 6);
            this.pbBar1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar1.TabIndex = 5;
            this.pbBar1.TabStop = false;
            this.pbBar1.Visible = false;
            // 
            // pbBar2
            // 
            this.pbBar2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar2.Image = ((System.Drawing.Image)(resources.GetObject("pbBar2.Image")));
            this.pbBar2.Location = new System.Drawing.Point(16, 40);
            this.pbBar2.Name = "pbBar2";
            this.pbBar2.Size = new System.Drawing.Size(40, 6);
            this.pbBar2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar2.TabIndex = 6;
            this.pbBar2.TabStop = false;
            this.pbBar2.Visible = false;
            // 
            // pbBar3
            // 
            this.pbBar3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar3.Image = ((System.Drawing.Image)(resources.GetObject("pbBar3.Image")));
            this.pbBar3.Location = new System.Drawing.Point(24, 48);
            this.pbBar3.Name = "pbBar3";
            this.pbBar3.Size = new System.Drawing.Size(40, 6);
            this.pbBar3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar3.TabIndex = 7;
            this.pbBar3.TabStop = false;
            this.pbBar3.Visible = false;
            // 
            // pbBar4
            // 
            this.pbBar4.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar4.Image = ((System.Drawing.Image)(resources.GetObject("pbBar4.Image")));
            this.pbBar4.Location = new System.Drawing.Point(32, 56);
            this.pbBar4.Name = "pbBar4";
            this.pbBar4.Size = new System.Drawing.Size(40, 6);
            this.pbBar4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar4.TabIndex = 8;
            this.pbBar4.TabStop = false;
            this.pbBar4.Visible = false;
            // 
            // pbBar5
            // 
            this.pbBar5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar5.Image = ((System.Drawing.Image)(resources.GetObject("pbBar5.Image")));
            this.pbBar5.Location = new System.Drawing.Point(40, 64);
            this.pbBar5.Name = "pbBar5";
            this.pbBar5.Size = new System.Drawing.Size(40, 6);
            this.pbBar5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar5.TabIndex = 9;
            this.pbBar5.TabStop = false;
            this.pbBar5.Visible = false;
            // 
            // pbBar6
            // 
            this.pbBar6.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar6.Image = ((System.Drawing.Image)(resources.GetObject("pbBar6.Image")));
            this.pbBar6.Location = new System.Drawing.Point(48, 72);
            this.pbBar6.Name = "pbBar6";
            this.pbBar6.Size = new System.Drawing.Size(40, 6);
            this.pbBar6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar6.TabIndex = 10;
            this.pbBar6.TabStop = false;
            this.pbBar6.Visible = false;
            // 
            // pbBar7
            // 
            this.pbBar7.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar7.Image = ((System.Drawing.Image)(resources.GetObject("pbBar7.Image")));
            this.pbBar7.Location = new System.Drawing.Point(56, 80);
            this.pbBar7.Name = "pbBar7";
            this.pbBar7.Size = new System.Drawing.Size(40, 6);
            this.pbBar7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar7.TabIndex = 11;
            this.pbBar7.TabStop = false;
            this.pbBar7.Visible = false;
            // 
            // pbBar8
            // 
            this.pbBar8.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar8.Image = ((System.Drawing.Image)(resources.GetObject("pbBar8.Image")));
            this.pbBar8.Location = new System.Drawing.Point(64, 88);
            this.pbBar8.Name = "pbBar8";
            this.pbBar8.Size = new System.Drawing.Size(40, 6);
            this.pbBar8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar8.TabIndex = 12;
            this.pbBar8.TabStop = false;
            this.pbBar8.Visible = false;
            // 
            // pbBar9
            // 
            this.pbBar9.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar9.Image = ((System.Drawing.Image)(resources.GetObject("pbBar9.Image")));
            this.pbBar9.Location = new System.Drawing.Point(72, 96);
            this.pbBar9.Name = "pbBar9";
            this.pbBar9.Size = new System.Drawing.Size(40, 6);
            this.pbBar9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar9.TabIndex = 13;
            this.pbBar9.TabStop = false;
            this.pbBar9.Visible = false;
            this.pbBar9.Click += new System.EventHandler(this.pbBar9_Click);
            // 
            // pbBar10
            // 
            this.pbBar10.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar10.Image = ((System.Drawing.Image)(resources.GetObject("pbBar10.Image")));
            this.pbBar10.Location = new System.Drawing.Point(80, 104);
            this.pbBar10.Name = "pbBar10";
            this.pbBar10.Size = new System.Drawing.Size(40, 6);
            this.pbBar10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar10.TabIndex = 16;
            this.pbBar10.TabStop = false;
            this.pbBar10.Visible = false;
            // 
            // pbBar0Half
            // 
            this.pbBar0Half.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar0Half.Image = ((System.Drawing.Image)(resources.GetObject("pbBar0Half.Image")));
            this.pbBar0Half.Location = new System.Drawing.Point(56, 24);
            this.pbBar0Half.Name = "pbBar0Half";
            this.pbBar0Half.Size = new System.Drawing.Size(40, 6);
            this.pbBar0Half.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar0Half.TabIndex = 17;
            this.pbBar0Half.TabStop = false;
            this.pbBar0Half.Visible = false;
            // 
            // pbBar9Half
            // 
            this.pbBar9Half.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBar9Half.Image = ((System.Drawing.Image)(resources.GetObject("pbBar9Half.Image")));
            this.pbBar9Half.Location = new System.Drawing.Point(128, 96);
            this.pbBar9Half.Name = "pbBar9Half";
            this.pbBar9Half.Size = new System.Drawing.Size(40, 6);
            this.pbBar9Half.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBar9Half.TabIndex = 18;
            this.pbBar9Half.TabStop = false;
            this.pbBar9Half.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pbBarDisplay
            // 
            this.pbBarDisplay.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbBarDisplay.Image = ((System.Drawing.Image)(resources.GetObject("pbBarDisplay.Image")));
            this.pbBarDisplay.Location = new System.Drawing.Point(24, 0);
            this.pbBarDisplay.Name = "pbBarDisplay";
            this.pbBarDisplay.Size = new System.Drawing.Size(40, 6);
            this.pbBarDisplay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBarDisplay.TabIndex = 19;
            this.pbBarDisplay.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(56, 8);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // pbTag
            // 
            this.pbTag.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbTag.Image = ((System.Drawing.Image)(resources.GetObject("pbTag.Image")));
            this.pbTag.Location = new System.Drawing.Point(88, 40);
            this.pbTag.Name = "pbTag";
            this.pbTag.Size = new System.Drawing.Size(20, 8);
            this.pbTag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbTag.TabIndex = 21;
            this.pbTag.TabStop = false;
            // 
            // CPUInfo
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(44)), ((System.Byte)(44)));
            this.Controls.Add(this.pbTag);
            this.Controls.Add(this.pbBar0Half);
            this.Controls.Add(this.pbBar9Half);
            this.Controls.Add(this.pbBar10);
            this.Controls.Add(this.pbBar9);
            this.Controls.Add(this.pbBar8);
            this.Controls.Add(this.pbBar7);
            this.Controls.Add(this.pbBar6);
            this.Controls.Add(this.pbBar5);
            this.Controls.Add(this.pbBar4);
            this.Controls.Add(this.pbBar3);
            this.Controls.Add(this.pbBar2);
            this.Controls.Add(this.pbBar1);
            this.Controls.Add(this.pbBar0);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pbBarDisplay);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "CPUInfo";
            this.Size = new System.Drawing.Size(192, 128);
            this.Load += new System.EventHandler(this.CPUInfo_Load);
            this.ResumeLayout(false);

        }
		#endregion

        private void pbBar9_Click(object sender, System.EventArgs e)
        {		
        }

        /// <summary>
        /// The first matching branch wins, and the method reads only the field, never the counter.
        /// A caller must therefore store the value before calling it, as the setter and both button
        /// handlers do.
        /// </summary>
        private void updateCPUDisplay()
        {
            // This runs on every update, before any branch is chosen, whatever the value is.
            this.textBox1.ForeColor = Color.FromArgb( 100,100,100);
            // Each branch covers a range whose upper bound is inclusive: 0 is empty, 1 to 5 is a
            // half bar, and 37 falls to the "<= 40" case (pbBar4). Negative values take the
            // half-bar branch, and values above 100 keep the current image.
            if (cpuLoad == 0)
            {
                pbBarDisplay.Image = pbBar0.Image; 
            }
            else if( cpuLoad <= 5 )
            {
                pbBarDisplay.Image = pbBar0Half.Image;
            }
            else if( cpuLoad <= 10 )
            {
                pbBarDisplay.Image = pbBar1.Image;
            }
            else if( cpuLoad <= 20 )
            {
                pbBarDisplay.Image = pbBar2.Image;
            }
            else if( cpuLoad <= 30 )
            {
                pbBarDisplay.Image = pbBar3.Image;
            }
            else if( cpuLoad <= 40 )
            {
                pbBarDisplay.Image = pbBar4.Image;
            }
            else if( cpuLoad <= 50 )
            {
                pbBarDisplay.Image = pbBar5.Image;
            }
            else if( cpuLoad <= 60 )
            {
                pbBarDisplay.Image = pbBar6.Image;
            }
            else if( cpuLoad <= 70 )
            {
                pbBarDisplay.Image = pbBar7.Image;
            }
            else if( cpuLoad <= 80 )
            {
                pbBarDisplay.Image = pbBar8.Image;
            }
            else if( cpuLoad <= 90 )
            {
                pbBarDisplay.Image = pbBar9.Image;
            }
            else if( cpuLoad <= 99 )
            {
                // The jump from the 9.5 image to the full bar happens only at exactly 100, so a
                // reading of 99 still shows a partly filled bar.
                pbBarDisplay.Image = pbBar9Half.Image;
            }
            else if( cpuLoad == 100 )
            {
                pbBarDisplay.Image = pbBar10.Image;
            }
        }

        /// <summary>
        /// Changes the field and skips the setter, so it redraws itself, with no clamping: 98
        /// becomes 103.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            cpuLoad += 5;
            updateCPUDisplay();        
        }

        /// <summary>
        /// Works like button2_Click in the other direction and has no lower bound: 3 becomes -2,
        /// which the display then shows as the half bar.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            cpuLoad -= 5;
            updateCPUDisplay();
        }

        /// <summary>
        /// Each call to NextValue takes a new sample, and the rate is measured since the previous
        /// call. Calling this method outside the tick therefore shortens the span that the next
        /// tick reports on.
        /// </summary>
        public int getCurrentCpuUsage()
        {
            // NextValue returns a float that is rounded to the nearest int, so 12.6 becomes 13.
            // The first sample of a rate counter is 0.
            return Convert.ToInt32(cpuCounter.NextValue());
        }

        /// <summary>
        /// Windows Forms timer ticks run on the UI thread through the message loop, so the setter
        /// can change controls directly. The 500 ms interval comes from InitializeComponent.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {            
            // Assigns through the property so that the setter redraws the bar.
            CPULoad = getCurrentCpuUsage();
        }              	

        #region -- PRIVATE EVENT HANDLERS -- 

        /// <summary>
        /// This handler is wired in InitializeComponent. Its body is empty, so all setup happens in
        /// the constructor.
        /// </summary>
        private void CPUInfo_Load(object sender, System.EventArgs e)
        {

        }

        #endregion // ---- EVENT HANDLERS ----        

	}
}
