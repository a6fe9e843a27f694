/*
 * Declares a handler signature that takes the file path of a saved playlist.
 */
namespace Clip.Popups
{
    public delegate void SavePlaylistEvent(string FilePathName);
}
