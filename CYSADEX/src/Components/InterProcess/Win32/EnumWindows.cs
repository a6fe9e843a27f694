/*
 * Collects window handles through the Win32 EnumWindows or EnumChildWindows calls. Each GetWindows
 * call replaces Items with a new collection, which the WindowEnum callback fills one handle at a
 * time. OnWindowEnum is the override point: returning false makes the callback return 0, which
 * stops the enumeration early.
 */
using System;
using System.Runtime.InteropServices ;
using System.Windows.Forms;

namespace CYSADEX.Components.InterProcess.Win32
{
    public class EnumWindows
    {
        #region Private Methods & Classes
        private delegate int EnumWindowsProc(IntPtr hwnd, int lParam);
        private class UnManagedMethods
        {
            [DllImport("user32", EntryPoint = "EnumWindows")]
            public static extern int EnumWindows(EnumWindowsProc lpEnumFunc, int lParam);

            [DllImport("user32", EntryPoint = "EnumChildWindows")]
            public static extern int EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, int lParam);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Null until GetWindows has run at least once.
        /// </summary>
        public EnumWindowsCollection Items
        {
            get
            {
                return this.items;
            }
        }
        #endregion

        #region Public Methods
        public void GetWindows()
        {
            items = new EnumWindowsCollection();
            // The callback delegate only needs to live for this synchronous call, so no reference
            // to it is kept.
            UnManagedMethods.EnumWindows(new EnumWindowsProc(this.WindowEnum), 0);
        }
        public void GetWindows(IntPtr hWndParent)
        {
            items = new EnumWindowsCollection();
            UnManagedMethods.EnumChildWindows(hWndParent, new EnumWindowsProc(this.WindowEnum), 0);
        }
        private int WindowEnum(IntPtr hWnd, int lParam)
        {
            if (this.OnWindowEnum(hWnd))
                return 1;

            return 0;
        }

        protected virtual bool OnWindowEnum(IntPtr hWnd)
        {
            items.Add(hWnd);
            return true;
        }
        #endregion

        #region Private Variables
        private EnumWindowsCollection items = null;
        #endregion
    }
}
