namespace Clip.CustomControls
{
	partial class ListFileItemCtrl
	{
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
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lbSize = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbType = new System.Windows.Forms.Label();
            this.lbModDate = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbSize
            // 
            this.lbSize.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSize.ForeColor = System.Drawing.Color.Black;
            this.lbSize.Location = new System.Drawing.Point(286, 2);
            this.lbSize.Name = "lbSize";
            this.lbSize.Size = new System.Drawing.Size(96, 16);
            this.lbSize.TabIndex = 0;
            this.lbSize.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(24, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // lbType
            // 
            this.lbType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbType.ForeColor = System.Drawing.Color.Black;
            this.lbType.Location = new System.Drawing.Point(384, 2);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(50, 16);
            this.lbType.TabIndex = 3;
            // 
            // lbModDate
            // 
            this.lbModDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbModDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbModDate.ForeColor = System.Drawing.Color.Black;
            this.lbModDate.Location = new System.Drawing.Point(482, 2);
            this.lbModDate.Name = "lbModDate";
            this.lbModDate.Size = new System.Drawing.Size(96, 16);
            this.lbModDate.TabIndex = 4;
            // 
            // checkBox1
            // 
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox1.Location = new System.Drawing.Point(4, -2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(14, 22);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Visible = false;
            // 
            // lblFileName
            // 
            this.lblFileName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFileName.Location = new System.Drawing.Point(50, 2);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(232, 16);
            this.lblFileName.TabIndex = 6;
            this.lblFileName.Click += new System.EventHandler(this.lblFileName_Click);
            this.lblFileName.Paint += new System.Windows.Forms.PaintEventHandler(this.lblFileName_Paint);
            this.lblFileName.DoubleClick += new System.EventHandler(this.lblFileName_DoubleClick);
            // 
            // ListFileItemCtrl
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.lbModDate);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbSize);
            this.Name = "ListFileItemCtrl";
            this.Size = new System.Drawing.Size(582, 20);
            this.Resize += new System.EventHandler(this.ListFileItemCtrl_Resize);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lbSize;
		private System.Windows.Forms.ImageList imageList1;
		public System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lbType;
		private System.Windows.Forms.Label lbModDate;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label lblFileName;
	}
}
