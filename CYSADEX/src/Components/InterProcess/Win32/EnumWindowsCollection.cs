/*
 * Read-only list of EnumWindowsItem wrappers in enumeration order, filled through Add by
 * EnumWindows; the indexer throws for an out-of-range index.
 */
using System;
using System.Collections;

namespace CYSADEX.Components.InterProcess.Win32
{
    public class EnumWindowsCollection : ReadOnlyCollectionBase
    {
        #region Public Methods
        public void Add(IntPtr hWnd)
        {
            EnumWindowsItem item = new EnumWindowsItem(hWnd);
            InnerList.Add(item);
        }
        #endregion

        #region Public Indexers
        public EnumWindowsItem this[int index]
        {
            get
            {
                return (EnumWindowsItem)InnerList[index];
            }
        }
        #endregion
    }
}
