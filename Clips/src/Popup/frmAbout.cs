/*
 * The About dialog: the program's name and version, read from the main window's assembly, over a
 * dark panel in the main window's skin. SizeAndPositionAll centres it over the main window that
 * ClipMaster knows; a button closes it.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Clip.Popup
{
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Null until the ClipMaster setter runs, and SizeAndPositionAll dereferences it, so the
		/// setter must be called first.
		/// </summary>
		private ClipMaster clipMaster = null;

		public frmAbout()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Ends by labelling the dialog from the name and version of the assembly that declares
		/// frmAbout.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblName.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblName.Location = new System.Drawing.Point(16, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(256, 28);
			// 
			// lblVersion
			// 
			this.lblVersion.ForeColor = System.Drawing.Color.Gainsboro;
			this.lblVersion.Location = new System.Drawing.Point(16, 52);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(256, 32);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.DimGray;
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(200, 92);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(72, 24);
			this.btnClose.Text = "Close";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnClose;
			this.BackColor = System.Drawing.Color.FromArgb(44, 44, 44);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(288, 128);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "About";
			this.ResumeLayout(false);

			AssemblyName assemblyName = typeof(frmAbout).Assembly.GetName();
			this.lblName.Text = assemblyName.Name;
			this.lblVersion.Text = "Version " + assemblyName.Version.ToString();
		}

		public ClipMaster ClipMaster
		{
			set {clipMaster = value;}
		}

		/// <summary>
		/// Centres the dialog over the main window.
		/// </summary>
		public void SizeAndPositionAll()
		{
			Rectangle owner = clipMaster.MainForm.Bounds;
			// Example: an owner at Left 100 and Width 600 with a 300 pixel wide dialog gives X 100
			// + (600 - 300) / 2 = 250, and the same holds vertically.
			this.Location = new Point(owner.Left + (owner.Width - this.Width) / 2,
				owner.Top + (owner.Height - this.Height) / 2);
		}
	}
}
