/*
 * Holds one popup window's identifier, bounds, mute flag, volume and cycle type, so the window can
 * be found again and recreated with the same display.
 */
using System.Drawing;
using CYSADEX.Components.InterProcess.Win32;


namespace Clip.Components
{
	/// <summary>
	/// Create an object to store important display information about the popup so we can
	/// later interact and re-create it.
	/// </summary>
	public class OpenPopupData
	{		
		#region Variables

		public string GUID_PopupID					= string.Empty;
		public System.Drawing.Size Size;
		public	bool Mute							= false;
		/// <summary>
		/// Volume starts at -10000 and the bounds at 0 until set from a popup.
		/// </summary>
		public	int Volume							= -10000;
		public	int Top								= 0;
		public	int Left							= 0;
		public	int Width							= 0;
		public	int Height							= 0;
		public	CYSADEX.Components.InterProcess.Win32.DataClassVP.CycleType CycleType = default(DataClassVP.CycleType);
		
		#endregion 

		#region Constructors, Destructors

		public OpenPopupData(){}
		#endregion
	}
}
