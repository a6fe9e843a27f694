/*
 * Declares a void delegate taking a FileInfo, for use as an event handler type.
 */
using System.IO;
using System.Windows.Forms;
namespace CYSADEX.Clips {
    #region Delegates
    public delegate void OnReceivedImageFromThumbGenEvent(FileInfo FileInfo);
    #endregion
}
