using System;

namespace CYSADEX.Components.InterProcess.Win32
{
	/// <summary>
	/// Arguments of DataReceived event.
	/// </summary>
	public class DataReceivedEventArgs
	{
		/// <summary>
		/// Name of receiveing channel.
		/// </summary>		
		public string ChannelName
		{
			get { return(channelName); }
		}

		/// <summary>
		/// Containing data.
		/// </summary>
		public Object Data
		{
			get { return(data); }
		}

		/// <summary>
		/// Time of published.
		/// </summary>
		public DateTime Sent
		{
			get { return(sent); }
		}

		/// <summary>
		/// Time of received.
		/// </summary>
		public DateTime Received
		{
			get { return(received); }
		}

		private string channelName = "";
		private Object data = null;
		private DateTime sent;
		private DateTime received;

		internal DataReceivedEventArgs(string channelName, Object data, DateTime sent)
		{
			this.channelName = channelName;
			this.data = data;
			this.sent = sent;
			this.received = DateTime.Now;
		}
	}
}
