/*
 * Starts a copy drag on mouse down, carrying the fields FilePath and FileName as one string.
 */
using System.Windows.Forms;

namespace Clip.CustomControls.Mini
{
	/// <summary>
	/// Summary description for DragDropPictureBox.
	/// </summary>
	public class DragDropPictureBox : System.Windows.Forms.PictureBox
	{
		public DragDropPictureBox()
		{
            this.MouseDown += new System.Windows.Forms.MouseEventHandler( OnMouseDown );
            this.AllowDrop = true;
		}
        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The receiver has to split the string on "<|>" to get the path and the name back.
            // Duration is not sent.
            DragDropEffects dde = DoDragDrop(   FilePath + "<|>" + FileName, DragDropEffects.Copy);
        }

        public string FilePath = string.Empty;
        public string FileName = string.Empty;
        public double Duration = 0.0;
	}
}
