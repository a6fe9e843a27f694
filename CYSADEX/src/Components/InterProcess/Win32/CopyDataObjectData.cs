/*
 * Envelope pairing a payload with its channel name and send time; the constructor throws
 * ArgumentException unless the payload's runtime type is marked serializable.
 */
using System;

namespace CYSADEX.Components.InterProcess.Win32
{
	/// <summary>
	/// Data of transefer.
	/// </summary>
	[Serializable]
	internal class CopyDataObjectData
	{
		public Object Data;
		public DateTime Sent;
		public string Channel;

		public CopyDataObjectData(object data, string channel)
		{
			Data = data;
			if(!data.GetType().IsSerializable) 
			{
				throw new System.ArgumentException("Data object must be serializable.", "data");
			}
            Channel = channel;
			Sent=DateTime.Now;
		}
	}
}
