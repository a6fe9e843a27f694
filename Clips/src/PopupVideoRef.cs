/*
 * Reference to the popup video kept by ClipMaster.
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
