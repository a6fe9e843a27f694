/*
 * The Activate dialog: the user types the key code from the purchase and the dialog hands it to
 * the licence code (NORRIMEX) the way the main window's start-up check uses it. Only a key that
 * NORRIMEX accepts and stores raises OnActivationSuccess; any other key is refused with a message
 * and leaves the licence store as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NORRIMEX;

namespace Clip.Popup
{
	/// <summary>
	/// Activate Now neither closes the dialog nor sets DialogResult, so a ShowDialog caller gets
	/// Cancel even after a successful activation; success is reported only through
	/// OnActivationSuccess.
	/// </summary>
	public class frmActivate : System.Windows.Forms.Form
	{
		/// <summary>
		/// Raised once NORRIMEX has accepted and stored the key.
		/// </summary>
		public event OnActivationSuccessEvent OnActivationSuccess;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblKeyCode;
		private System.Windows.Forms.TextBox tbKeyCode;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnActivate;
		private System.Windows.Forms.Button btnClose;

		public frmActivate()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblKeyCode = new System.Windows.Forms.Label();
			this.tbKeyCode = new System.Windows.Forms.TextBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnActivate = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(288, 32);
			this.lblTitle.Text = "Enter the Key Code exactly as listed in the email you received.";
			// 
			// lblKeyCode
			// 
			this.lblKeyCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblKeyCode.ForeColor = System.Drawing.Color.White;
			this.lblKeyCode.Location = new System.Drawing.Point(16, 60);
			this.lblKeyCode.Name = "lblKeyCode";
			this.lblKeyCode.Size = new System.Drawing.Size(72, 16);
			this.lblKeyCode.Text = "Key Code:";
			// 
			// tbKeyCode
			// 
			this.tbKeyCode.Location = new System.Drawing.Point(96, 58);
			this.tbKeyCode.Name = "tbKeyCode";
			this.tbKeyCode.Size = new System.Drawing.Size(208, 20);
			this.tbKeyCode.TabIndex = 0;
			// 
			// lblMessage
			// 
			this.lblMessage.ForeColor = System.Drawing.Color.Orange;
			this.lblMessage.Location = new System.Drawing.Point(16, 88);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(288, 32);
			// 
			// btnActivate
			// 
			this.btnActivate.BackColor = System.Drawing.Color.DimGray;
			this.btnActivate.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.btnActivate.Location = new System.Drawing.Point(168, 128);
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(136, 24);
			this.btnActivate.TabIndex = 1;
			this.btnActivate.Text = "Activate Now";
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.DimGray;
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(16, 128);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(56, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			// 
			// frmActivate
			// 
			this.AcceptButton = this.btnActivate;
			this.BackColor = System.Drawing.Color.Black;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(320, 168);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblKeyCode);
			this.Controls.Add(this.tbKeyCode);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnActivate);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmActivate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Activate";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// NORRIMEX checks the key and stores it only when it accepts it; this form neither checks
		/// nor changes the key itself.
		/// </summary>
		private void btnActivate_Click(object sender, System.EventArgs e)
		{
			// Any exception from building UserForo, SetKey or NewInstall lands in the catch and
			// counts as a refused key, the same as NewInstall returning false.
			bool accepted = false;
			try
			{
				UserForo userForo = new UserForo(303030);
				userForo.SetKey(new ZFD1());
				// Leading and trailing spaces are trimmed off the typed text before it is handed
				// over.
				accepted = userForo.NewInstall(this.tbKeyCode.Text.Trim());
			}
			catch
			{
				accepted = false;
			}

			if (accepted)
			{
				this.lblMessage.ForeColor = System.Drawing.Color.LightGreen;
				this.lblMessage.Text = "Thank you. The product is activated.";
				// Disabling the button stops a second submission from this dialog, while Close
				// stays usable.
				this.btnActivate.Enabled = false;
				if (OnActivationSuccess != null)
				{
					OnActivationSuccess();
				}
			}
			else
			{
				// The button stays enabled on failure, so the user can correct the text and try
				// again.
				this.lblMessage.ForeColor = System.Drawing.Color.Orange;
				this.lblMessage.Text = "This Key Code is not valid. Please check it and try again.";
			}
		}
	}
}
