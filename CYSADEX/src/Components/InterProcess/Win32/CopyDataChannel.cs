/*
 * One named channel of a CopyData. Registering it makes an inbox folder
 * <temp>/<channel>/<pid>-<handle>-<guid>/. Send wraps the data in CopyDataObjectData, serializes it
 * and writes one file (under a temporary name, then renamed) into every other inbox of the channel,
 * skipping the inboxes of its own window and dropping those of processes that are gone. A
 * System.Windows.Forms.Timer made on the registering thread drains the inbox in order and raises
 * the owner's DataReceived there. Dispose removes the inbox.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;

namespace CYSADEX.Components.InterProcess.Win32
{
	/// <summary>
	/// A channel with its inbox.
	/// </summary>
	public class CopyDataChannel : IDisposable
	{
		private const string C_MESSAGE_EXTENSION = ".msg";
		private static int messageCount = 0;

		private NativeWindow owner = null;
		private string channelName = "";
		private string inboxPath = null;
		private bool draining = false;
		private System.Windows.Forms.Timer timerInbox = null;

		public CopyDataChannel(NativeWindow owner, string channelName)
		{
			this.owner = owner;
			this.channelName = channelName;
			inboxPath = Path.Combine(channelFolder(), windowPrefix() + Guid.NewGuid().ToString());
			Directory.CreateDirectory(inboxPath);

			timerInbox = new System.Windows.Forms.Timer();
			timerInbox.Interval = 50;
			timerInbox.Tick += new EventHandler(timerInbox_Tick);
			timerInbox.Start();
		}

		/// <summary>
		/// Sends data to every other window registered on this channel.
		/// </summary>
		public void Send(object data)
		{
			CopyDataObjectData dataObject = new CopyDataObjectData(data, channelName);
			MemoryStream stream = new MemoryStream();
			new BinaryFormatter().Serialize(stream, dataObject);
			byte[] bytes = stream.ToArray();

			string fileName = string.Format("{0:D20}-{1}-{2:D10}{3}", DateTime.UtcNow.Ticks,
				Process.GetCurrentProcess().Id, Interlocked.Increment(ref messageCount), C_MESSAGE_EXTENSION);
			foreach (string inbox in Directory.GetDirectories(channelFolder()))
			{
				string inboxName = Path.GetFileName(inbox);
				if (inboxName.StartsWith(windowPrefix()))
				{
					// The sender does not hear itself.
					continue;
				}
				try
				{
					if (!isProcessAlive(inboxName))
					{
						Directory.Delete(inbox, true);
						continue;
					}
					string tempPathName = Path.Combine(inbox, Guid.NewGuid().ToString() + ".tmp");
					File.WriteAllBytes(tempPathName, bytes);
					File.Move(tempPathName, Path.Combine(inbox, fileName));
				}
				catch
				{
					// The inbox went away while sending.
				}
			}
		}

		/// <summary>
		/// Renames the inbox after the owner's new handle.
		/// </summary>
		public void OnHandleChange()
		{
			string newInboxPath = Path.Combine(channelFolder(), windowPrefix() + Guid.NewGuid().ToString());
			try
			{
				Directory.Move(inboxPath, newInboxPath);
			}
			catch
			{
				Directory.CreateDirectory(newInboxPath);
			}
			inboxPath = newInboxPath;
		}

		public void Dispose()
		{
			if (timerInbox != null)
			{
				timerInbox.Stop();
				timerInbox.Dispose();
				timerInbox = null;
			}
			try
			{
				Directory.Delete(inboxPath, true);
			}
			catch
			{ }
		}

		#region Private Methods
		private string channelFolder()
		{
			return Path.Combine(Path.GetTempPath(), channelName);
		}

		/// <summary>
		/// Start of the inbox names of this window: "pid-handle-".
		/// </summary>
		private string windowPrefix()
		{
			IntPtr handle = (owner is CopyData) ? ((CopyData)owner).WindowHandle : owner.Handle;
			return string.Format("{0}-{1}-", Process.GetCurrentProcess().Id, handle.ToInt64());
		}

		private static bool isProcessAlive(string inboxName)
		{
			try
			{
				int pid = System.Convert.ToInt32(inboxName.Substring(0, inboxName.IndexOf('-')));
				return !Process.GetProcessById(pid).HasExited;
			}
			catch
			{
				return false;
			}
		}

		private void timerInbox_Tick(object sender, EventArgs e)
		{
			// A handler that opens a dialog lets the timer tick again; the messages stay in order.
			if (draining || !Directory.Exists(inboxPath))
			{
				return;
			}
			draining = true;
			try
			{
				string[] files = Directory.GetFiles(inboxPath, "*" + C_MESSAGE_EXTENSION);
				Array.Sort(files, StringComparer.Ordinal);
				foreach (string file in files)
				{
					CopyDataObjectData dataObject = null;
					try
					{
						byte[] bytes = File.ReadAllBytes(file);
						File.Delete(file);
						dataObject = (CopyDataObjectData)new BinaryFormatter().Deserialize(new MemoryStream(bytes));
					}
					catch
					{
						continue;
					}
					CopyData copyData = owner as CopyData;
					if ((copyData != null) && copyData.Channels.Contains(dataObject.Channel))
					{
						copyData.OnDataReceived(new DataReceivedEventArgs(dataObject.Channel, dataObject.Data, dataObject.Sent));
					}
				}
			}
			finally
			{
				draining = false;
			}
		}
		#endregion
	}
}
