/*
 * Icons for folders and files in the lists. There is no Windows shell under Mono, so a file gets
 * the icon that Icon.ExtractAssociatedIcon finds for it and a folder a system icon; a small icon
 * is the same picture scaled to 16 by 16.
 */
using System;
using System.Drawing;

namespace CYSADEX.Components.IconHelper
{
	public class IconReader
	{
		public enum IconSize
		{
			Small = 0,
			Large = 1
		}
		public enum FolderType
		{
			Closed = 0,
			Open = 1
		}

		/// <summary>
		/// The icon of a folder; open and closed look the same here.
		/// </summary>
		public static Icon GetFolderIcon(IconSize size, FolderType folderType)
		{
			return sizedIcon(SystemIcons.WinLogo, size);
		}

		/// <summary>
		/// The icon of a file; linkOverlay has no shell overlay to add here.
		/// </summary>
		public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
		{
			Icon icon;
			try
			{
				icon = Icon.ExtractAssociatedIcon(name);
			}
			catch
			{
				icon = SystemIcons.Application;
			}
			return sizedIcon(icon, size);
		}

		private static Icon sizedIcon(Icon icon, IconSize size)
		{
			if (size == IconSize.Large)
			{
				return icon;
			}
			Bitmap bitmap = new Bitmap(icon.ToBitmap(), 16, 16);
			return Icon.FromHandle(bitmap.GetHicon());
		}
	}
}
