/*
 * One window found by EnumWindows: its handle.
 */
using System;

namespace CYSADEX.Components.InterProcess.Win32
{
    public class EnumWindowsItem
    {
        public EnumWindowsItem(IntPtr hWnd)
        {
            this.hWnd = hWnd;
        }

        #region Private Variables
        private IntPtr hWnd = IntPtr.Zero;
        #endregion
    }
}
