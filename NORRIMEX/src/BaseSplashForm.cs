/*
 * Borderless splash and activation window. On load it hands the ZFD1 instance to a UserForo and
 * asks it for a status, then sizes the window to that status. Trial and purchased states shrink
 * the window so that the key-entry panel is cut off. Any other state fills in the expiry text and
 * shows the full panel. In this class only the X button has a click handler; btnActivate,
 * btnBuyNow and btnCancel have none attached here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NORRIMEX
{
    /// <summary>
    /// Summary description for SplashForm.
    /// </summary>
    public class BaseSplashForm : System.Windows.Forms.Form
    {
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.TextBox tbKeyCode;
        protected System.Windows.Forms.Button btnActivate;
        protected System.Windows.Forms.Button btnBuyNow;
        private System.Windows.Forms.Label lblKeyCode;
        private System.Windows.Forms.Label lblOne;
        private System.Windows.Forms.Label lblTwo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bnCloseWindow;
        private System.Windows.Forms.PictureBox pictureBox1;
       
        protected UserForo userForo = new UserForo(9f);
        protected UserForo.CSTUIF CSTUIF;
        protected ZFD1 Key = new ZFD1();
        protected System.Windows.Forms.Button btnCancel;

        public BaseKey currentKey = null;
        public BaseKey CurrentKey
        {
            get
            {
                return new BaseKey();
            }
            set
            {
                currentKey = value;
            }
        }
        public string ApplicationName = "";

        public BaseSplashForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTwo = new System.Windows.Forms.Label();
            this.btnBuyNow = new System.Windows.Forms.Button();
            this.btnActivate = new System.Windows.Forms.Button();
            this.lblKeyCode = new System.Windows.Forms.Label();
            this.tbKeyCode = new System.Windows.Forms.TextBox();
            this.lblOne = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bnCloseWindow = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // panel1
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.lblTwo);
            this.panel1.Controls.Add(this.btnBuyNow);
            this.panel1.Controls.Add(this.btnActivate);
            this.panel1.Controls.Add(this.lblKeyCode);
            this.panel1.Controls.Add(this.tbKeyCode);
            this.panel1.Controls.Add(this.lblOne);
            this.panel1.Location = new System.Drawing.Point(0, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 216);
            this.panel1.TabIndex = 0;
            // btnCancel
            this.btnCancel.BackColor = System.Drawing.Color.DimGray;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.btnCancel.Location = new System.Drawing.Point(16, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 24);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Close";
            // lblTwo
            this.lblTwo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTwo.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblTwo.Location = new System.Drawing.Point(16, 136);
            this.lblTwo.Name = "lblTwo";
            this.lblTwo.Size = new System.Drawing.Size(288, 32);
            this.lblTwo.TabIndex = 7;
            // btnBuyNow
            this.btnBuyNow.BackColor = System.Drawing.Color.DimGray;
            this.btnBuyNow.ForeColor = System.Drawing.Color.White;
            this.btnBuyNow.Location = new System.Drawing.Point(168, 176);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Size = new System.Drawing.Size(136, 24);
            this.btnBuyNow.TabIndex = 6;
            this.btnBuyNow.Text = "Buy Now";
            // btnActivate
            this.btnActivate.BackColor = System.Drawing.Color.DimGray;
            this.btnActivate.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.btnActivate.Location = new System.Drawing.Point(168, 96);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(136, 24);
            this.btnActivate.TabIndex = 5;
            this.btnActivate.Text = "Activate Now";
            // lblKeyCode
            this.lblKeyCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblKeyCode.ForeColor = System.Drawing.Color.White;
            this.lblKeyCode.Location = new System.Drawing.Point(40, 72);
            this.lblKeyCode.Name = "lblKeyCode";
            this.lblKeyCode.Size = new System.Drawing.Size(64, 16);
            this.lblKeyCode.TabIndex = 4;
            this.lblKeyCode.Text = "Key Code:";
            // tbKeyCode
            this.tbKeyCode.Location = new System.Drawing.Point(112, 72);
            this.tbKeyCode.Name = "tbKeyCode";
            this.tbKeyCode.Size = new System.Drawing.Size(192, 20);
            this.tbKeyCode.TabIndex = 3;
            this.tbKeyCode.Text = "";
            // lblOne
            this.lblOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblOne.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblOne.Location = new System.Drawing.Point(16, 16);
            this.lblOne.Name = "lblOne";
            this.lblOne.Size = new System.Drawing.Size(288, 48);
            this.lblOne.TabIndex = 0;
            // label1
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(8, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Splash Screen";
            // pictureBox1
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(304, 80);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // bnCloseWindow
            this.bnCloseWindow.BackColor = System.Drawing.Color.Black;
            this.bnCloseWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnCloseWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnCloseWindow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.bnCloseWindow.Location = new System.Drawing.Point(288, 0);
            this.bnCloseWindow.Name = "bnCloseWindow";
            this.bnCloseWindow.Size = new System.Drawing.Size(24, 24);
            this.bnCloseWindow.TabIndex = 9;
            this.bnCloseWindow.Text = "X";
            this.bnCloseWindow.Click += new System.EventHandler(this.bnCloseWindow_Click);
            // BaseSplashForm
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(320, 336);
            this.Controls.Add(this.bnCloseWindow);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BaseSplashForm";
            this.ShowInTaskbar = false;
            this.Text = "BaseSplash";
            this.Load += new System.EventHandler(this.BaseSplash_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public void TestIt()
        {
        }
        #region Form Events
        private void BaseSplash_Load(object sender, System.EventArgs e)
        {
            userForo.SetKey(Key);
            CSTUIF = userForo.CheckIn();
            switch (CSTUIF)
            {
                case UserForo.CSTUIF.TrialPeriod:
                case UserForo.CSTUIF.Purchased:
                    // hDelta is the height taken by border and caption outside the client area.
                    // Adding it makes the client area exactly 128 pixels tall. That keeps the
                    // picture box (ending at 88) and the caption label (ending at 112) in view.
                    // The panel starts at 120, and its first label only begins at 136, so all of
                    // the panel's controls fall below the cut.
                    int hDelta = this.Height - this.ClientSize.Height;
                    this.Height = 128 + hDelta;
                    break;
                default:
                    lblOne.Text = "Thank you for trying " + userForo.TheNameOfThisSoftware + ". Your trial period has ended. If you've already purchased a license please enter it below. Ensure the Name and Key Code are exactly as listed in the email you received.";
                    lblTwo.Text = "If you haven't purchase a personal copy please click on the Buy Now button below.";
                    // Outer height large enough for the 336-pixel client area, so the whole panel
                    // with the key box and buttons shows.
                    this.Height = 368;
                    break;
            }
        }
        #endregion
        #region Controls
        private void bnCloseWindow_Click(object sender, System.EventArgs e)
        {
            base.Close();
        }
        #endregion
    }
}
