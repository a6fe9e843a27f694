/*
 * Reports whether at least one process with the given name is running, by fetching every process
 * of that name and checking whether the list is empty.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;


namespace CYSADEX.Components
{
	/// <summary>
	/// Summary description for InstanceControl.
	/// </summary>
	public class InstanceControl : System.ComponentModel.Component
	{
		private string stProcName = null;
		public InstanceControl(string  ProcName)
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
