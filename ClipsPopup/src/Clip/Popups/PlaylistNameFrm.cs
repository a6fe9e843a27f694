/*
 * Small dialog that asks for the name of a new playlist. OK checks the name with
 * PlayListMaster.ValidateFileName against the Playlists folder; a refused name shows the reason
 * and keeps the dialog open, an accepted one sets OK and PlaylistPathFile and closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYSADEX.Clips;

namespace Clip.Popups
{
    public class PlaylistNameFrm : Form
    {
        private TextBox tbName = new TextBox();
        private Label lblMessage = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();
        private PlayListMaster playListMaster = new PlayListMaster();
        private bool ok = false;
        private string playlistPathFile = string.Empty;

        public PlaylistNameFrm()
        {
            this.Text = "Save Playlist";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.Manual;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(300, 100);

            tbName.Location = new Point(10, 10);
            tbName.Size = new Size(280, 20);
            lblMessage.Location = new Point(10, 36);
            lblMessage.Size = new Size(280, 28);
            lblMessage.ForeColor = Color.DarkRed;
            btnOK.Text = "OK";
            btnOK.Location = new Point(134, 68);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(215, 68);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(tbName);
            this.Controls.Add(lblMessage);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        #region Properties
        public string NamePlaylist
        {
            get { return tbName.Text; }
            set { tbName.Text = value; }
        }

        /// <summary>
        /// True only after OK was pressed with a name that passed the checks.
        /// </summary>
        public bool OK
        {
            get { return ok; }
        }

        /// <summary>
        /// The Playlists folder, ending in a backslash, that the accepted name is saved into.
        /// </summary>
        public string PlaylistPathFile
        {
            get { return playlistPathFile; }
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            string message = string.Empty;
            if (!playListMaster.ValidateFileName(tbName.Text, ref message))
            {
                lblMessage.Text = message;
                return;
            }
            ok = true;
            playlistPathFile = playListMaster.CheckForClipsSpecialFolder(ThumbnailObj.ClipsSpecialFolder.Playlists);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
