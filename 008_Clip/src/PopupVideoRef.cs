/*
 * Reference to the popup video kept by ClipMaster; nothing reads it yet.
 */
namespace Clip
{
	public class PopupVideoRef
	{
		public PopupVideoRef()
		{
		}
	}
}
