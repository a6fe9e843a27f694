/*
 * Holds supporting types for a viewer. InfoViewerCtrl is an empty dark panel that only stores a
 * DisplayModeOption. DisplayModeDefinition and ViewerProperty describe a grid layout: each viewer
 * names an item and the row and column cells it spans. MemoryManagement forces a garbage
 * collection and then asks Windows to trim the process's working set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CYSADEX
{
	public class InfoViewerCtrl : System.Windows.Forms.UserControl
	{
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only stored here; nothing in this control reads it to change drawing or layout.
		/// </summary>
		private Master.DisplayModeOption displayMode;
		public Master.DisplayModeOption DisplayMode
		{
			get{ return displayMode; }
			set{ displayMode = value; }
		}

		public InfoViewerCtrl()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}

		/// <summary> 使用されているリソースに後処理を実行します。 </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.Color.DarkSlateGray;
			this.Name = "InfoViewerCtrl";
			this.Size = new System.Drawing.Size(248, 208);

		}
		#endregion

	}

	public class Master
	{
		public enum DisplayModeOption{
			MultiLineBottom,
			MultiLineLeft,	//左へロジカルスクロール
			MultiLineRight,	//右へロジカルスクロール
			SingleLineBottom,
			SingleLineTop	//上へロジカルスクロール
		}
	}

	/// <summary>
	/// Describes one grid layout: overall form sizes, per-row and per-column sizes, and the viewers
	/// placed on the grid.
	/// </summary>
	public class DisplayModeDefinition{
		public int RowCount;	//データ表示領域の行数
		public int ColCount;	//データ表示領域の列数
		public Size SizeForm;	//フォームのサイズ
		public Size SizeFormClient;		//フォームのクライアント領域のサイズ
		public float[] RowSizeList;		//データ表示領域の行サイズリスト（高さFormOuterHeight domain）。配列要素数はRowCount。
		public float[] ColSizeList;		//データ表示領域の列サイズリスト（幅FormOuterWidth domain）。配列要素数はColCount。
		public ViewerProperty[] ViewerPropertyList;	//データ表示領域プロパティリスト。配列要素数は「データ表示領域の個数」。
	}

	/// <summary>
	/// Places one displayed item on the grid by starting row and column, plus how many rows and
	/// columns it covers.
	/// </summary>
	public class ViewerProperty{
		public int DisplayItem;	//表示するマスタ上のアイテム。
		public int RowPlace;	//データ表示領域に対する行割り振り。
		public int RowSpan;		//データ表示領域に対する行数。
		public int ColPlace;	//データ表示領域に対する列割り振り。
		public int ColSpan;		//データ表示領域に対する列数。
	}


	public class MemoryManagement
	{
		[DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true)]
		private static extern int SetProcessWorkingSetSize( IntPtr process,IntPtr minimumWorkingSetSize,IntPtr maximumWorkingSetSize );
		/// <summary>
		/// Collects first and waits for finalizers, so objects that finalizers release are gone
		/// before trimming. Passing -1 for both sizes asks Windows to remove as many pages as
		/// possible from the working set. This runs only on NT-family platforms, and the result of
		/// the call is ignored.
		/// </summary>
		public static void FlushMemory() 
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				SetProcessWorkingSetSize( System.Diagnostics.Process.GetCurrentProcess().Handle,new IntPtr(-1), new IntPtr(-1) );
			}
		}
	}
}
