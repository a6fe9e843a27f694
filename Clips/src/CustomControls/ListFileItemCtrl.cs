/*
 * Shows one file row in a list. Setting FileSize, ModDateTime or Type writes its text straight
 * into the matching label, while the name label is drawn by its own Paint handler, which fits
 * fileName to the label's width. Each resize lines up the checkbox, icon, name, size, type and
 * date from left to right, and the name takes whatever width is left over. Any click or
 * double-click on the icon or the name raises OnFolderDoubleClick with folderPath.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using CYSADEX;

namespace Clip.CustomControls
{
    public partial class ListFileItemCtrl : UserControl
    {
        public event OnFolderDoubleClickEvent OnFolderDoubleClick;

        private String fileName;
        private String filePath;
        private String folderPath;
        private Int64 fileSize;
        private DateTime modDateTime;
        private String type;

        public String FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public String FolderPath
        {
            get { return folderPath; }
            set { folderPath = value; }
        }

        public String FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public Int64 FileSize
        {
            get { return fileSize; }
            set
            {
                fileSize = value;
                this.lbSize.Text = toolKit.FileSizeEasyRead(fileSize);
            }
        }

        public DateTime ModDateTime
        {
            get { return modDateTime; }
            set
            {
                modDateTime = value;
                // ToString with no format uses the current culture's default date and time
                // pattern.
                this.lbModDate.Text = modDateTime.ToString();
            }
        }

        public String Type
        {
            get { return type; }
            set
            {
                type = value;
                this.lbType.Text = type;
            }
        }

        ToolKit toolKit = new ToolKit();

        public bool IsThisAFileItem = true;

        public ListFileItemCtrl()
        {
            InitializeComponent();

            initializeCustomControls();
        }

        private void initializeCustomControls()
        {
        }


        #region ..

        /// <summary>
        /// Scales the character count by how much too wide the text is, then keeps three
        /// characters' room for the ellipsis. For example, a 40-character name measuring 464 px in
        /// a 232 px label gives a ratio of 0.5, and 0.5 * 40 - 3 = 17 characters plus "...".
        /// </summary>
        public void MeasureStringWidth(PaintEventArgs e, Font theFont)
        {
            String TruncatedTitle = String.Empty;
            SizeF stringSize = e.Graphics.MeasureString(fileName, theFont);

            //Check whether the length fits into the text box if not , truncate it
            if (stringSize.ToSize().Width > lblFileName.Width)
            {
                float fWidthRatio = (float)lblFileName.Width / (float)stringSize.ToSize().Width;
                int iValChars = Convert.ToInt32(fWidthRatio * fileName.Length - 3);
                // If the ratio leaves no characters, TruncatedTitle stays empty and nothing is
                // drawn.
                if (iValChars > 0)
                {
                    TruncatedTitle = fileName.Substring(0, iValChars) + "...";
                }
            }
            else //show the whole file name
            {
                TruncatedTitle = fileName;
            }

            // Draws at (0, 0) of the label's own surface, where the Paint handler supplies the
            // graphics.
            e.Graphics.DrawString(TruncatedTitle, theFont, Brushes.Black, new PointF(0, 0));
        }

        #endregion

        #region pcbPhoto

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // Invoked directly, so a handler must be attached before the user clicks.
            OnFolderDoubleClick(folderPath);
        }

        #endregion




        private void ListFileItemCtrl_Resize(object sender, EventArgs e)
        {
            checkBox1.Location = new Point(5, 2);

            pictureBox1.Location = new Point(checkBox1.Right + 4, checkBox1.Top);

            lblFileName.Location = new Point(pictureBox1.Right + 4, pictureBox1.Top);
            // The name gets the width left after the icon, its 4 px gap and the three fixed
            // columns. With a width of 582 and a 16 px icon ending at 39, this is
            // 582 - 39 - 4 - 96 - 96 - 50 = 297.
            lblFileName.Size = new Size(this.Width - pictureBox1.Right - 4 - lbModDate.Width - lbSize.Width - lbType.Width, 18);

            // Size, type and date then follow edge to edge, each starting at the previous label's
            // Right.
            int x = lblFileName.Right;
            int y = 2;
            lbSize.Location = new Point(x, y);

            x = lbSize.Right;
            lbType.Location = new Point(x, y);

            x = lbType.Right;
            lbModDate.Location = new Point(x, y);

            Invalidate();
        }

        private void lblFileName_Paint(object sender, PaintEventArgs e)
        {
            MeasureStringWidth(e, lblFileName.Font);
        }

        private void lblFileName_DoubleClick(object sender, EventArgs e)
        {
            OnFolderDoubleClick(folderPath);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            OnFolderDoubleClick(folderPath);
        }

        private void lblFileName_Click(object sender, EventArgs e)
        {
            OnFolderDoubleClick(folderPath);
        }
    }
}
