using System;
using System.Collections;
using System.Windows.Forms;

namespace CYSADEX.Components.InterProcess.Win32
{
	/// <summary>
	/// Collection of channels.
	/// </summary>
	public class CopyDataChannels: DictionaryBase
	{
		/// <summary>
		/// Returns an enumerator that iterates through the Channels.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return(Dictionary.Values.GetEnumerator());
		}

		/// <summary>
		/// Gets a channel specified by its index.
		/// </summary>
		public CopyDataChannel this[int index]
		{
			get
			{
				CopyDataChannel channel=null;
				int i=-1;
				foreach (CopyDataChannel chan in Dictionary.Values) 
				{
					i+=1;
					if (i == index) 
					{
						channel = chan;
						break;
					}
				}
				
				return(channel);
			}
		}

		/// <summary>
		/// Gets a channel specified by its name.
		/// </summary>
		public CopyDataChannel this[string channelName]
		{
			get
			{
				return((CopyDataChannel)Dictionary[channelName]);
			}
		}

		/// <summary>
		/// Adds a channel with the specified name to collection.
		/// </summary>
		public void Add(string channelName) 
		{
			CopyDataChannel channel = new CopyDataChannel(owner, channelName);
			Dictionary.Add(channelName, channel);
		}

		/// <summary>
		/// Removes the channel with the specified name from collection.
		/// </summary>
		public void Remove(string channelName) 
		{
			Dictionary.Remove(channelName);
		}

		/// <summary>
		/// Determines whether the collection contains specific channel.
		/// </summary>
		/// <param name="channelName">Name of channel</param>
		/// <returns>Determines whether next channel enumeration completed true, otherwise false</returns>
		public bool Contains(string channelName)
		{
			return(Dictionary.Contains(channelName));
		}

		NativeWindow owner = null;

		internal CopyDataChannels(NativeWindow owner)
		{
			this.owner = owner;
		}

		protected override void OnClear()
		{
			foreach (CopyDataChannel channel in Dictionary.Values) 
			{
				channel.Dispose();
			}
			
			base.OnClear();
		}

		protected override void OnRemoveComplete(object key, object data)
		{
			((CopyDataChannel)data).Dispose();
			base.OnRemove(key, data);
		}

		public void OnHandleChange() 
		{
			foreach (CopyDataChannel channel in Dictionary.Values) 
			{
				channel.OnHandleChange();
			}
		}
	}
}
