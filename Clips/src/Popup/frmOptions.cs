/*
 * The Options dialog of the header's menu. Its caller hands it nothing and reads nothing back, so
 * it holds no settings: a dark panel in the main window's skin with a title and a Close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Clip.Popup
{
	/// <summary>
	/// btnClose is both AcceptButton and CancelButton, so Enter, Esc or a click all close the
	/// dialog with DialogResult.OK.
	/// </summary>
	public class frmOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnClose;

		public frmOptions()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTitle.Location = new System.Drawing.Point(16, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(256, 20);
			this.lblTitle.Text = "Options";
			// 
			// lblInfo
			// 
			this.lblInfo.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblInfo.Location = new System.Drawing.Point(16, 40);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(256, 40);
			this.lblInfo.Text = "There are no options to set.";
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.DimGray;
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(200, 88);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(72, 24);
			this.btnClose.Text = "Close";
			// 
			// frmOptions
			// 
			this.AcceptButton = this.btnClose;
			this.BackColor = System.Drawing.Color.FromArgb(44, 44, 44);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(288, 124);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.ResumeLayout(false);
		}
	}
}
