/*
 * Carries which edge of its host the viewer should snap to; the constructor always replaces the
 * OnBottom default.
 */
using System;

namespace CYSADEX 
{
	/// <summary>
	/// Summation fo Form Events
	/// </summary>
	public class PictureViewerEventArgs : EventArgs
	{

        /* Holds Orientation State of Control*/
		public enum SnapTo
		{LeftSide,
		   RightSide,
		   OnTop,
		   OnBottom}
		public SnapTo SnapToSelection = SnapTo.OnBottom;
		public PictureViewerEventArgs(SnapTo val)
		{
			SnapToSelection = val;
		}
	}
}
