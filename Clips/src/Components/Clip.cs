/*
 * Scans a folder into shared lists of subfolders and files, flags video files by extension, and
 * talks to a separate thumbnail-generator process over a named "DataClass1" channel. A load starts
 * by setting the current folder path and calling StartLoadSequenceForDirectory, which rebuilds the
 * lists and the ClipMaster sort filters, then arms a one-shot timer. When the timer fires it
 * raises InitialThumbViewerLoad and asks the generator to clean its cache for that folder. Replies
 * tagged "ThumbReturned" copy a thumbnail and duration onto the matching FileInfo by index.
 * LoadCopyData_InterProcess must run before any send, or every send is silently dropped. The
 * folder's sort value is kept in a read-only XML file under the folder.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using CYSADEX;
using CYSADEX.Components;
using CYSADEX.Components.InterProcess;
using CYSADEX.Components.InterProcess.Win32;

namespace Clip.Components
{
	// Class : Components.Base -----------------------------------------------------------
	public class Base
	{
		/// <summary>
		/// Set either through the property or ConnectClipMaster, which have the same effect; most
		/// FileCache methods dereference it, so it must be assigned before a load starts.
		/// </summary>
		protected ClipMaster clipMaster;
		public ClipMaster ClipMaster
		{
			get { return clipMaster; }
			set { clipMaster = value; }
		}
		/// <summary>
		/// Each Base-derived object creates its own ToolKit instance.
		/// </summary>
		public ToolKit ToolKit= new ToolKit();
		public Base()
		{}
		public void ConnectClipMaster( ref ClipMaster cm )
		{
			clipMaster = cm;
		}

	}  // </ Base

	#region Class : Components.FileInfo -----------------------------------------------------------
	/// <summary>
	/// Holds one scanned file's metadata; UpdateFolderList fills it, and copyData_DataReceived
	/// later sets ThumbImage and Duration when the generator replies.
	/// </summary>
	public class FileInfo : Base
	{
		public DateTime CreationTime;
		public string FileType= string.Empty;
		public string FileName = string.Empty;
		public string FilePath= string.Empty;
		public long FileSize= 0;
		public DateTime LastModified;
		public string LastAccessTime    = string.Empty;
		public string LastWriteTime     = string.Empty;
		public System.IO.FileAttributes FileAttributes;
		public System.Drawing.Image ThumbImage= null;
		public bool IsVideoFile= false;

		public double Duration= 0.0;
		public string Dimensions= string.Empty;

		public FileInfo()
		{}

	}  // </ Class : Components.FileInfo
	#endregion
	
	#region Class : Components.FolderInfo -----------------------------------------------------------
	public class FolderInfo : Base
	{
		public string FolderName = string.Empty;
		public string FolderPath = string.Empty;
		public DateTime LastAccessTime;
		public string LastModifiedTime = string.Empty;
		public string LastWriteTime = string.Empty;
		public System.IO.FileAttributes FolderAttributes;
		public System.Drawing.Image ThumbImage= null;
		public double Duration= 0.0;
		public string   Dimensions= string.Empty;
		
		public FolderInfo()
		{}
		
	}  // </ Class : Components.FolderInfo
	#endregion
	
	#region Class : Components.FileCache -----------------------------------------------------------
	public class FileCache : Base
	{
		private System.Windows.Forms.Timer timerInitialLoad = new System.Windows.Forms.Timer();		
		private CopyData copyData = null;
		/// <summary>
		/// Generated once per FileCache, so the same value is passed to the generator at launch and
		/// is readable through ThumbGeneratorSessionGUID.
		/// </summary>
		private string thumbGeneratorSessionGUID = System.Guid.NewGuid().ToString();
		private int thumbMaxSize= 192;
		private System.Xml.XmlDocument cacheXML = new System.Xml.XmlDocument();
		private string activeDirectorySort = string.Empty;
		
        public enum CacheAction { Add, Delete, Update };
        public enum CacheActionTo { XMLOnly, ImageOnly, XMLandImage};
        public enum CacheXMLDataRetrieveType { Duration, WidthHeight}
        
		// Event : FileCache.InitialThumbViewerLoad	
		public event OnReadyToDoInitialThumbViewerLoad InitialThumbViewerLoad;
		// </ Event : FileCache.InitialThumbViewerLoad	

		#region Properties : FileCache.ActiveDirectorySort  -----------------------
		public string ActiveDirectorySort
		{
			get { return activeDirectorySort; }
		}
		#endregion

		#region Properties : FileCache.ThumbGeneratorSessionGUID  -----------------------
		public string ThumbGeneratorSessionGUID
		{
			get { return thumbGeneratorSessionGUID; }
		}
		#endregion
		
		#region Properties : FileCache.ThumbMaxSize  -----------------------
		public int ThumbMaxSize
		{
			get { return thumbMaxSize; }
			set {thumbMaxSize= value; }
		}
		#endregion
		
		#region Function : FileCache.FileCache()  -----------------------
		public FileCache()
		{
			// A Windows Forms timer ticks on the UI thread; the interval is in milliseconds, so
			// the initial load fires half a second after a load sequence starts.
			timerInitialLoad.Interval = 500;
			timerInitialLoad.Tick += new EventHandler(timerInitialLoad_Tick);
		}
		#endregion
		
		/// <summary>
		/// The timer disables itself at the end, so each StartLoadSequenceForDirectory produces
		/// exactly one tick, one InitialThumbViewerLoad event and one "[CacheClean]" request.
		/// </summary>
		private void timerInitialLoad_Tick(object sender, EventArgs e)
		{
			
			InitialThumbViewerLoad(this, new EventArgs());
			
			// Clean Cache
			DataClass1 item= new DataClass1( "[CacheClean]" );
            // The clean request carries the folder being viewed at tick time, which is empty if
            // UpdateFolderList found that folder missing.
            item.DirectoryLocation= clipMaster.GlobalValues.FolderCurrentPath;
            sendDataItem( item );
			
			timerInitialLoad.Enabled= false;
		}
		
		#region Function : FileCache.LoadCopyData_InterProcess()  -----------------------
		/// <summary>
		/// If any step throws, the exception is swallowed and copyData stays null or unregistered;
		/// every later send then fails inside its own try block and nothing is sent.
		/// </summary>
		public void LoadCopyData_InterProcess( IntPtr handel )
		{
			try
			{
				copyData = new CopyData();
				copyData.AssignHandle(handel);
				// The channel name must match the literal used by the send methods and by the
				// check in copyData_DataReceived.
				copyData.Channels.Add("DataClass1");
				copyData.DataReceived += new CYSADEX.Components.InterProcess.Win32.DataReceivedEventHandler(copyData_DataReceived);
			}
			catch
			{
			}
		}
		#endregion

		#region Function : FileCache.StartLoadSequenceForDirectory()  -----------------------
		public void StartLoadSequenceForDirectory( string filePath)
		{
			clipMaster.GlobalValues.FolderCurrentPath =  filePath;
			StartLoadSequenceForDirectory();
		}

		public void StartLoadSequenceForDirectory( Object sender, EventArgs e )			
		{
			StartLoadSequenceForDirectory();
		}
		
		public void StartLoadSequenceForDirectory( )			
		{
            // The timer is enabled whatever UpdateFolderList returns, so the initial-load event
            // fires even when the folder has no videos or does not exist.
            UpdateFolderList();
			timerInitialLoad.Enabled = true;
		}
		#endregion
		
		#region Function : FileCache.LaunchThumbGenerator()  -----------------------
		public void LaunchThumbGenerator()
		{
			InstanceControl ic= new InstanceControl( "ThumbGenerator" );	
			// Starts the generator only when no instance is running, so repeated calls do not
			// spawn duplicates; start failures are swallowed.
			if( ic.IsAnyInstanceExist() == false )
			{
                try
                {
                    string PathToThumbGen = Application.StartupPath + this.ClipMaster.PathClipsThumbGen;
                    System.Diagnostics.Process.Start(PathToThumbGen, "800 100 " + thumbGeneratorSessionGUID + " " + "true");
                }
				catch 
				{
				}
			}

        }
		#endregion
		
		#region Function : FileCache.UpdateActiveSortFile()  -----------------------
		public void UpdateActiveSortFile( string parentnode, string node, string val )
		{
			XmlNode xml_node = null;
			XmlDocument xml_document = new XmlDocument();
			xml_document.XmlResolver = null;
			// The path is plain concatenation, so FolderCurrentPath must end with a separator:
			// "C:\Clips\" gives "C:\Clips\[~]\sort.xml".
			string PathFileCacheXML= clipMaster.GlobalValues.FolderCurrentPath + "[~]\\sort.xml";
			try
			{
				if(File.Exists( PathFileCacheXML ))
				{
					xml_document.Load( PathFileCacheXML );
					// If the node is absent, the resulting exception is swallowed and the document
					// is saved back with its loaded content unchanged.
					xml_node = xml_document.SelectSingleNode(parentnode+"/"+node);
					xml_node.InnerText = val;
				}
				else
				{
					// With parentnode "Sort", node "Column" and val "Name" this builds
					// "<Sort><Column>Name</Column></Sort>".
					xml_document.LoadXml( "<" + parentnode + ">" +
	                                        	"<" + node + ">" + 
												val +
	                                        	"</" + node + ">" +
	                                       "</" + parentnode + ">"
	                                       );
				}
			}
			catch{}
			
			// Save Down Cache File
			try
			{
				// Clean old read only file
				if ( File.Exists(PathFileCacheXML))
				{
					// The file is kept read-only, so it is deleted first; saving over a read-only
					// file would fail.
					File.SetAttributes( PathFileCacheXML, System.IO.FileAttributes.Normal);
					File.Delete( PathFileCacheXML );
				}

				// Save 
				xml_document.Save( PathFileCacheXML );

				// Make Read Only Again
				File.SetAttributes( PathFileCacheXML, System.IO.FileAttributes.ReadOnly);
			}			
			catch{}
		}
		#endregion
		
		#region Function : FileCache.sendDataItem()  -----------------------
		public void sendDataItem( string commandLine, string sessionGUID )
		{
			string channelName = "DataClass1";
			try
			{				
				// Wraps a bare command with the current time and the given session GUID; the
				// remaining fields are zero, null or empty.
				DataClass1 item= new DataClass1( commandLine, System.DateTime.Now, sessionGUID, 0, null, "");
				copyData.Channels[channelName].Send( item );
			}
			catch 
			{
			}
		} 

		public void sendDataItem( DataClass1 data )
		{
			string channelName = "DataClass1";
			try
			{				
				copyData.Channels[channelName].Send( data );
			}
			catch 
			{
			}
		} 
		#endregion

		#region Function : FileCache.UpdateFolderList()  [ returns true if there are any video Files ] -----------------------
		/// <summary>
		/// Rebuilds both shared lists from disk and returns true if at least one file matched a
		/// video extension; a missing or invalid folder clears FolderCurrentPath and returns false
		/// before either list is touched.
		/// </summary>
		private bool UpdateFolderList()
		{
            string CurrentFolderPath = clipMaster.GlobalValues.FolderCurrentPath;
     
		    bool hasVideoFiles= false;
			FileInfo    fileInfo;
			FolderInfo  folderInfo;
			System.IO.DirectoryInfo rootDir = null;
			

			try
			{
				rootDir = new DirectoryInfo(CurrentFolderPath);
			}
			catch{}

	        clipMaster.GlobalValues.FolderCurrentPath = CurrentFolderPath;
			if (rootDir != null)
			{
                if (!rootDir.Exists)
                {
                    clipMaster.GlobalValues.FolderCurrentPath = "";
                    return false;
                }
			}
			else
			{
                clipMaster.GlobalValues.FolderCurrentPath = "";
			    return false;
			}
				
			// The subfolder list is cleared before enumeration, while the file list is cleared
			// only after all subfolders are read.
			clipMaster.GlobalValues.ListSubFolderItem.Clear();


			try
			{
				#region Get Folders
				foreach (System.IO.DirectoryInfo subDir in rootDir.GetDirectories())
				{
					folderInfo= new FolderInfo();
					folderInfo.FolderName    = subDir.Name;
					folderInfo.FolderPath    = subDir.FullName.ToString();
					folderInfo.LastAccessTime= subDir.LastAccessTime;
					// Attributes are read by joining the folder path and subfolder name directly,
					// which relies on the trailing separator noted for sort.xml.
					folderInfo.FolderAttributes= File.GetAttributes(clipMaster.GlobalValues.FolderCurrentPath + subDir.Name);
					clipMaster.GlobalValues.ListSubFolderItem.Add( folderInfo );
				}
				#endregion
				
				clipMaster.GlobalValues.ListFileItem.Clear();

		
				#region Read Files
				foreach(System.IO.FileInfo file in rootDir.GetFiles())
				{ 
					fileInfo= new FileInfo();	
					fileInfo.FileName     = file.Name;
					fileInfo.FilePath     = CurrentFolderPath;
					fileInfo.FileSize     = file.Length;
					fileInfo.LastModified = file.LastWriteTime;
					fileInfo.CreationTime = file.CreationTime;
					// Extension returns the text with its dot, so "clip.MP4" stores "MP4"; a file
					// without an extension stores an empty string.
					fileInfo.FileType     = file.Extension.ToString().Replace(".","");
					fileInfo.IsVideoFile  = checkIfVideoFile( fileInfo.FileName );
					if( fileInfo.IsVideoFile)
					{
						hasVideoFiles= true;
					}
					fileInfo.FileAttributes= file.Attributes;
					clipMaster.GlobalValues.ListFileItem.Add( fileInfo );
				}
				#endregion
			}
			catch {}

			// Sort filters are rebuilt after the lists change, even when enumeration threw
			// part-way.
			clipMaster.ClearAllSortFilters();
			clipMaster.CreateSortFilter();
			return hasVideoFiles;
		}
		#endregion

		#region Function : FileCache.copyData_DataReceived()  -----------------------
		private void copyData_DataReceived(object sender, CYSADEX.Components.InterProcess.Win32.DataReceivedEventArgs e)
		{
			if (e.ChannelName.Equals("DataClass1"))
			{
				DataClass1 item = (DataClass1)e.Data;

				// Process
				if( item.CommandLine == "ThumbReturned" )
				{
					// Replies for any folder other than the one on screen are dropped, compared
					// case-insensitively, so thumbnails arriving after a folder change are not
					// applied to the new list.
					if( item.DirectoryLocation.ToLower() == clipMaster.GlobalValues.FolderCurrentPath.ToLower() )
					{
						try
						{
							// IndexSource is treated as a position in ListFileItem; the name check
							// below guards against the list having been rebuilt, and an
							// out-of-range index throws and is swallowed.
							FileInfo  fi=  (FileInfo)clipMaster.GlobalValues.ListFileItem[item.IndexSource];
							if( fi.FileName.ToLower() == item.FileName.ToLower() )
							{
								fi.ThumbImage    = item.ImageToTransmit ;
                                fi.Duration      = item.Duration;
							}
						}
						catch{}
					}
				}
			}
		}
		#endregion

		#region Function : FileCache.sendDataGetThumbs()  -----------------------
		private void sendDataGetThumbs( string commandLine, string listOfFileNames, string directoryLocation)
		{
			string channelName = "DataClass1";
			try
			{
                DataClass1 item = new DataClass1( commandLine, listOfFileNames, directoryLocation );
				copyData.Channels[channelName].Send( item );
			}
			catch 
			{
			}
		} 
		#endregion
		
		#region Function : FileCache.SendCloseSplash()  -----------------------
		public void SendCloseSplash()
		{
			string channelName = "DataClass1";
			try
			{
				DataClass1 item= new DataClass1("CloseSplash","","");
				copyData.Channels[channelName].Send( item );
			}
			catch 
			{
			}
		} 
		#endregion
		
		#region Function : FileCache.checkForCacheFile()  -----------------------
		/// <summary>
		/// Returns true only when the file at the folder path plus "[~]\\[~].xml" exists; it relies
		/// on the same trailing separator.
		/// </summary>
		private bool checkForCacheFile()
		{
			bool ret=false;
			if(File.Exists(clipMaster.GlobalValues.FolderCurrentPath+"[~]\\[~].xml"))
			{
				ret=true;
			}
			return ret;
		}
		#endregion

		#region Function : FileCache.checkIfVideoFile()  -----------------------
		private bool checkIfVideoFile( string FileName )
		{
			string myExt="";
		
			int dotpos=-1;
			FileName=FileName.ToLower();
			dotpos= FileName.LastIndexOf(".");
		
			if(dotpos!=-1)
			{
				// Takes text after the last dot of the lowercased name, so "a.b.MP4" gives "mp4";
				// a name with no dot leaves myExt empty.
				myExt= FileName.Substring(dotpos+1, FileName.Length-dotpos-1);
			}
			
		
			// Check to see if its a video file
			if(clipMaster.VideoFileTypes.IndexOf("|"+myExt+"|")!=-1)
			{
				return true;
			}
			return false;
		}
		#endregion

	}  // </ Class : Components.FileCache
	#endregion
}
