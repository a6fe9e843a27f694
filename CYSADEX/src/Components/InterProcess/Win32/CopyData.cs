/*
 * Sends objects between the windows of different processes over named channels. On Windows this
 * was WM_COPYDATA; Mono has no window messages between processes, so each channel keeps an inbox
 * folder (see CopyDataChannel) and the window's handle is only kept, never subclassed: hooking a
 * form's handle from several NativeWindows stops its painting under Mono. DataReceived is raised
 * on the thread that registered the channel, for the channels in Channels only.
 */
using System;
using System.Windows.Forms;

namespace CYSADEX.Components.InterProcess.Win32
{
	/// <summary>
	/// Inter-process messages of one window, over the channels in Channels.
	/// </summary>
	public class CopyData : NativeWindow
	{
		/// <summary>
		/// Raised when data arrives on one of the registered channels.
		/// </summary>
		public event DataReceivedEventHandler DataReceived;

		private CopyDataChannels channels = null;
		internal IntPtr WindowHandle = IntPtr.Zero;

		public CopyData()
		{
			channels = new CopyDataChannels(this);
		}

		/// <summary>
		/// The channels this window listens and sends on.
		/// </summary>
		public CopyDataChannels Channels
		{
			get { return(channels); }
		}

		/// <summary>
		/// Keeps the window's handle; the window itself is not hooked.
		/// </summary>
		public new void AssignHandle(IntPtr handle)
		{
			WindowHandle = handle;
			channels.OnHandleChange();
		}

		internal void OnDataReceived(DataReceivedEventArgs e)
		{
			if (DataReceived != null)
			{
				DataReceived(this, e);
			}
		}
	}
}
