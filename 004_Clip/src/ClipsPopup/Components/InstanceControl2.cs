/*
 * Reports whether at least one process with the given name is running, by fetching every process
 * of that name and checking whether the list is empty.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;


namespace ClipsPopup.Components
{
	/// <summary>
	/// Summary description for InstanceControl2.
	/// </summary>
	public class InstanceControl2 : System.ComponentModel.Component
	{
		private string stProcName = null;
		public InstanceControl2(string  ProcName)
		{
			stProcName = ProcName;
		}

		public bool IsAnyInstanceExist()
		{
			Process[] p;
			p = Process.GetProcessesByName(stProcName);

			if (p.Length == 0)
				return false;
			else
				return true;
		}
	}
}
