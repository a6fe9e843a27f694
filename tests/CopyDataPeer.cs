/*
 * Built into bin/CopyDataPeer.exe by Tests.csproj: the other process of CysadexTests. It sends a
 * DataClass1 and a DataClassVP, each with a 3x2 image, then answers "Echo" on DataClass1 with
 * "EchoReply" and ends (or ends after 20 seconds). Each message carries the session given as the
 * argument, since other test runs on the machine share the channels.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CYSADEX.Components.InterProcess.Win32;

namespace Tests
{
	static class CopyDataPeer
	{
		static void Main(string[] args)
		{
			Form form = new Form();
			CopyData copyData = new CopyData();
			copyData.AssignHandle(form.Handle);
			copyData.Channels.Add("DataClass1");
			copyData.Channels.Add("DataClassVP");
			bool done = false;
			copyData.DataReceived += delegate(object sender, DataReceivedEventArgs e)
			{
				if (e.Data is DataClass1 && ((DataClass1)e.Data).CommandLine == "Echo" && ((DataClass1)e.Data).SessionID == args[0])
				{
					DataClass1 reply = new DataClass1("EchoReply");
					reply.SessionID = args[0];
					copyData.Channels["DataClass1"].Send(reply);
					done = true;
				}
			};
			DataClass1 data1 = new DataClass1("FromPeer");
			data1.ImageToTransmit = new Bitmap(3, 2);
			data1.SessionID = args[0];
			copyData.Channels["DataClass1"].Send(data1);
			copyData.Channels["DataClassVP"].Send(new DataClassVP("FromPeer", args[0], "", new Bitmap(3, 2)));

			DateTime end = DateTime.Now.AddSeconds(20);
			while (!done && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			copyData.Channels.Clear();
		}
	}
}
