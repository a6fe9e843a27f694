/*
 * Holds the program-wide settings and lists, and moves the persistent ones between fields and the
 * XML document in ConfigXMLDoc. GetDefaultXML builds a starting document whose element names match
 * the constants. GetNodeDataInt, GetNodeDataFloat and GetNodeDataString read values under the Clip
 * root, falling back to 0 or empty. CreateDisplayModeData turns the AutoPopup column and row
 * entries into DisplayModeDefined, and SaveCurrentDisplayModeSettings writes the main form's
 * geometry and the SAVEXML fields back before asking ClipMaster to save the file. NewFolderPath,
 * MoveThruHistoryList and GetHistoryButtonState share one list of visited folders and a pointer
 * into it that drives the back and forward buttons.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using CYSADEX;

namespace Clip.Components
{
	/// <summary>
	/// Serves as the storing place for globally accessible values and also can be serialized into
	/// an XML document for loading upon startup.
	/// </summary>
	public class GlobalValues : Base
	{
		#region Global Constants
		/// <summary>
		/// Which of the back and forward history buttons should be enabled; GetHistoryButtonState
		/// chooses the value from the history pointer.
		/// </summary>
		public enum HistoryButtonState	{BothOn,BothOff,BackwardOn,ForwardOn};

		public const int C_POPUP_VIDEO_MINIMUM_WIDTH		= 350;		// this is the minimum width and height to start decoding of the VP Video.
		public const int C_POPUP_VIDEO_MINIMUM_HEIGHT		= 250;
		/// <summary>
		/// Main form size written into a fresh settings document by GetDefaultXML.
		/// </summary>
		public const int C_MAINFROM_DEFAULT_WIDTH			= 541;
		public const int C_MAINFROM_DEFAULT_HEIGHT			= 801;

		public const string C_ITEM_NODE						= "Item";
		public const string C_FILE_PATH						= "FP";
		public const string C_FILE_NAME						= "FN";
		public const string C_CACHE_FOLDER					= "[~]";
		public const string C_CACHE_SORT					= "SO";
		/// <summary>
		/// Element names used as paths into the settings document; the form size, location, window
		/// state and start position entries live under AutoPopup, while the folder path, popup
		/// video size, sort, flyout and multiple-popups entries sit directly under Clip.
		/// </summary>
		public const string CONST_SIZEFORMWIDTH				= "SizeFormWidth";
		public const string CONST_SIZEFORMHEIGHT			= "SizeFormHeight";
		public const string CONST_DISPLAYMODE				= "DisplayMode";
		public const string CONST_TOPLEVELNODE				= "Clip";
		public const string CONST_STANDARD					= "Standard";
		public const string CONST_AUTOPOPUP					= "AutoPopup";
		public const string CONST_VIDEOFILETYPES			= "VideoFileTypes";
		public const string CONST_MAINFORMLOCATIONX			= "MainFormLocationX";
		public const string CONST_MAINFORMLOCATIONY			= "MainFormLocationY";
		public const string CONST_MAINFORMWINDOWSTATE		= "MainFormWindowState";
		public const string CONST_POPUPLOCATIONX			= "PopupLocationX";
		public const string CONST_POPUPLOCATIONY			= "PopupLocationY";
		public const string CONST_POPUPWINDOWSTATE			= "PopupWindowState";
		public const string CONST_STARTPOSITION				= "StartPosition";
		public const string CONST_FOLDERCURRENTPATH			= "FolderCurrentPath";
		public const string CONST_POPUPVIDEOWIDTH			= "PopupVideoWidth";
		public const string CONST_POPUPVIDEOHEIGHT			= "PopupVideoHeight";
		public const string CONST_PLAYLIST_LASTSORT			= "PlayListLastSort";
		public const string CONST_FLYOUT_VISIBLE			= "FlyOutVisible";
		public const string CONST_MULTIPLE_POPUPS			= "MultiplePopups";

		/// <summary>
		/// Default extension lists, each name between a pair of pipes, with a pipe at both ends of
		/// the whole string.
		/// </summary>
		public const string CONST_DEFAULTVIDEOFILETYPES		= "|mpg|mpeg|avi|asf|mpa|wmv|mpe|m1v|ifo|vob|";
		public const string CONST_DEFAULTIMAGEFILETYPES		= "|jpg|jpeg|bmp|png|";
		#endregion 

		#region Variables
		// these are still around because they are made persistent through the parameters section of the.
		// Clip.XML

		// POP_ATTACHED - these are the initial sizes of video
		//				- the form sizes will be made to fit this window.
		public int SAVEXML_PopAttachedVideoWidth		= C_POPUP_VIDEO_MINIMUM_WIDTH;
		public int SAVEXML_PopAttachedVideoHeight		= C_POPUP_VIDEO_MINIMUM_HEIGHT;
		public bool SAVEXML_PopAttachedMute				= false;
		public int SAVEXML_PopAttachedVolume			= 25;
		public int SAVEXML_PopAttachedCycleState		= 0;

		// POP_UP 
		public int SAVEXML_PopVideoWidth				= C_POPUP_VIDEO_MINIMUM_WIDTH;
		public int SAVEXML_PopVideoHeight				= C_POPUP_VIDEO_MINIMUM_HEIGHT;
		public bool SAVEXML_PopMute						= false;
		public int SAVEXML_PopVolume					= 25;
		public int SAVEXML_PopCycleState				= 0;


		public string SAVEXML_DirBase					= @"\Clips\";
		public string SAVEXML_DirPlaylistDirectory		= @"\Clips\Playlists\";
		public string SAVEXML_DirSnapShots				= @"\Clips\SnapShots\";
		/// <summary>
		/// Written back by SaveCurrentDisplayModeSettings and seeded into a new document by
		/// GetDefaultXML, so a first-run document takes whatever these fields hold at that moment.
		/// </summary>
		public int SAVEXML_PlayListLastSort				= 0;
		public bool SAVEXML_FlyoutVisible				= true;
		public bool SAVEXML_MultiplePopups				= true;

		public string CONFIG_VideoFileTypes				= string.Empty;



		public string FolderCurrentPath
		{
			get
			{
				return this.folderCurrentPath;
			}
			set
			{
				this.folderCurrentPath = value;
			}
		}
		private string folderCurrentPath = string.Empty;

		/// <summary>
		/// Visited folders in order; folderPathHistoryPointer indexes the current one and is -1
		/// only while the list is empty, since nothing here ever empties it again.
		/// </summary>
		private	ArrayList folderPathHistory			= new ArrayList();
		private int folderPathHistoryPointer		= -1;



		public XmlDocument ConfigXMLDoc				= new System.Xml.XmlDocument();
		public DisplayModeDefinition DisplayModeDefined = new DisplayModeDefinition();


		public ArrayList ListOpenPopup				= new ArrayList();
		public ArrayList ListVideoFile				= new ArrayList();
		public ArrayList ListFileItem				= new ArrayList();
		public ArrayList ListSubFolderItem			= new ArrayList();

		public ArrayList ListPopupGUID				= new ArrayList();
		public ArrayList ListPopupData				= new ArrayList();

		public bool Activated						= false;
		#endregion

		#region Constructors, Destructors
		public  GlobalValues(){}
		#endregion

		#region Public Methods
		/// <summary>
		/// Rebuilds DisplayModeDefined as a two-column, three-row grid from the AutoPopup Col0,
		/// Col1 and Row0 to Row2 entries; with the defaults from GetDefaultXML that gives columns
		/// 220 and -1 and rows 40, 300 and -1, and any missing or unparsable entry becomes 0.
		/// </summary>
		public void CreateDisplayModeData()
		{
			DisplayModeDefined					= new DisplayModeDefinition();
			DisplayModeDefined.ColCount			= 2;
			DisplayModeDefined.RowCount			= 3;
			// 1 Auto Popup
			string xpath						= CONST_AUTOPOPUP;
			DisplayModeDefined.ColSizeList		= new float[2] {GetNodeDataInt(xpath + "/" + "Col0"), GetNodeDataInt(xpath + "/" + "Col1")} ;
			DisplayModeDefined.RowSizeList		= new float[3] {GetNodeDataInt(xpath + "/" + "Row0"), GetNodeDataInt(xpath + "/" + "Row1"), GetNodeDataInt(xpath + "/" + "Row2")} ;
		}

		/// <summary>
		/// Copies the main form's size, position, window state and start position, the first column
		/// and three row sizes, the current folder and the SAVEXML fields into existing nodes of
		/// ConfigXMLDoc, then asks ClipMaster to write the file. Every node must already exist, as
		/// in the document GetDefaultXML builds: a missing one makes the next InnerText assignment
		/// throw, and that exception goes to the caller before any later step, the file save
		/// included, runs.
		/// </summary>
		public void SaveCurrentDisplayModeSettings()
		{
			string xPath						= "/" + CONST_TOPLEVELNODE + "/";
			string xPath_Node					= string.Empty;
			
			try
			{
				// 1 get the mode type for reference.
				XmlNode node					= ConfigXMLDoc.SelectSingleNode(xPath + CONST_DISPLAYMODE);
				// 2 save the settings based on mode.
			
				// 1 Auto PopUp
				xPath_Node						= xPath + CONST_AUTOPOPUP + "/";
				node	= ConfigXMLDoc.SelectSingleNode(xPath_Node + CONST_SIZEFORMWIDTH);
				node.InnerText					= this.ClipMaster.MainForm.Width.ToString();
				node	= ConfigXMLDoc.SelectSingleNode(xPath_Node + CONST_SIZEFORMHEIGHT);
				node.InnerText					= this.ClipMaster.MainForm.Height.ToString();


				node	= ConfigXMLDoc.SelectSingleNode(xPath_Node + "Col0");
				node.InnerText					= DisplayModeDefined.ColSizeList[0].ToString();
			
				node	= ConfigXMLDoc.SelectSingleNode(xPath_Node + "Row0");
				node.InnerText					= DisplayModeDefined.RowSizeList[0].ToString();
				node	= ConfigXMLDoc.SelectSingleNode(xPath_Node + "Row1");
				node.InnerText					= DisplayModeDefined.RowSizeList[1].ToString();
				node	= ConfigXMLDoc.SelectSingleNode(xPath_Node + "Row2");
				node.InnerText					= DisplayModeDefined.RowSizeList[2].ToString();
				
				node	= ConfigXMLDoc.SelectSingleNode(xPath_Node + CONST_MAINFORMLOCATIONX);
				node.InnerText					= this.ClipMaster.MainForm.Location.X.ToString();
				node	= ConfigXMLDoc.SelectSingleNode(xPath_Node + CONST_MAINFORMLOCATIONY);
				node.InnerText					= this.ClipMaster.MainForm.Location.Y.ToString();
				node	= ConfigXMLDoc.SelectSingleNode(xPath_Node + CONST_MAINFORMWINDOWSTATE);
				// Window state and start position are stored as enum names such as Maximized,
				// while a new document holds -1 here.
				node.InnerText					= this.ClipMaster.MainForm.WindowState.ToString();

				node	= ConfigXMLDoc.SelectSingleNode(xPath_Node + CONST_STARTPOSITION);
				node.InnerText					= this.ClipMaster.MainForm.StartPosition.ToString();

				node	= ConfigXMLDoc.SelectSingleNode(xPath + CONST_FOLDERCURRENTPATH);
				node.InnerText					= this.FolderCurrentPath.ToString();

				node	= ConfigXMLDoc.SelectSingleNode(xPath + CONST_POPUPVIDEOHEIGHT);
				// Sizes below the minimum are raised to it, so a stored height of 200 is written
				// as 250.
				if(SAVEXML_PopVideoHeight >= C_POPUP_VIDEO_MINIMUM_HEIGHT) node.InnerText = SAVEXML_PopVideoHeight.ToString();
				else node.InnerText	= C_POPUP_VIDEO_MINIMUM_HEIGHT.ToString();

				node	= ConfigXMLDoc.SelectSingleNode(xPath + CONST_POPUPVIDEOWIDTH);
				if(SAVEXML_PopVideoWidth >= C_POPUP_VIDEO_MINIMUM_WIDTH) node.InnerText = SAVEXML_PopVideoWidth.ToString();
				else node.InnerText	= C_POPUP_VIDEO_MINIMUM_WIDTH.ToString();

				node	= ConfigXMLDoc.SelectSingleNode(xPath + CONST_PLAYLIST_LASTSORT);
				node.InnerText					= SAVEXML_PlayListLastSort.ToString();

				node	= ConfigXMLDoc.SelectSingleNode(xPath + CONST_FLYOUT_VISIBLE);
				// Booleans are written as True or False.
				node.InnerText					= SAVEXML_FlyoutVisible.ToString();

				node	= ConfigXMLDoc.SelectSingleNode(xPath + CONST_MULTIPLE_POPUPS);
				node.InnerText					= SAVEXML_MultiplePopups.ToString();


				this.ClipMaster.SaveConfigXMLFile();
			}
			catch{ throw; }
		}

		/// <summary>
		/// Records a newly visited folder. If the user had stepped back, every entry after the
		/// pointer is dropped first, removing from the end so the remaining indexes stay valid:
		/// with [A, B, C] and the pointer at 0, adding D removes C then B and leaves [A, D] with
		/// the pointer at 1.
		/// </summary>
		public void NewFolderPath(string newPath)
		{
			if((this.folderPathHistory.Count > 0) && (this.folderPathHistoryPointer < this.folderPathHistory.Count-1))
			{

				 for(int k=folderPathHistory.Count-1; k >= this.folderPathHistoryPointer + 1; k--)
				 {folderPathHistory.RemoveAt(k);}

			}
			this.folderPathHistory.Add(newPath);
			this.folderPathHistoryPointer = this.folderPathHistory.Count - 1;
			FolderCurrentPath = newPath;
		}

		/// <summary>
		/// Steps the pointer one entry back or forward and makes that entry the current folder; at
		/// either end the pointer stays where it is and the same entry is applied again.
		/// </summary>
		public void MoveThruHistoryList(bool backward)
		{
			if(backward)
			{
				if(this.folderPathHistoryPointer > 0)
					this.folderPathHistoryPointer -=1;
			}
			else
			{
				if(this.folderPathHistoryPointer + 1 <= this.folderPathHistory.Count-1)
					this.folderPathHistoryPointer +=1;
			}

			if(this.folderPathHistoryPointer <= this.folderPathHistory.Count-1)
				FolderCurrentPath = (string)this.folderPathHistory[this.folderPathHistoryPointer];

		}


		/// <summary>
		/// At the start of a longer list only forward is on, at the end only backward, otherwise
		/// both, and with no history both are off. A single entry has pointer 0 equal to Count-1,
		/// so it yields BackwardOn.
		/// </summary>
		public HistoryButtonState GetHistoryButtonState()
		{
			if(this.folderPathHistory.Count > 0)
			{
				if(this.folderPathHistoryPointer == 0 && this.folderPathHistory.Count > 1)
					return HistoryButtonState.ForwardOn;
				else if(this.folderPathHistoryPointer ==  this.folderPathHistory.Count-1)
					return HistoryButtonState.BackwardOn;
				else
					return HistoryButtonState.BothOn;
			}
			else
				return HistoryButtonState.BothOff;
		}



		/// <summary>
		/// Builds the text of a first-run settings document: display mode 1, an AutoPopup block
		/// with the default form size, columns 220 and -1, rows 40, 300 and -1, and -1 for
		/// location, window state and start position, then the default video types, C:\ as the
		/// current folder, the minimum popup video size and the current sort, flyout and
		/// multiple-popups fields. These element names must stay in step with the constants the
		/// readers and SaveCurrentDisplayModeSettings use.
		/// </summary>
		public string GetDefaultXML()
		{
			StringBuilder ps = new StringBuilder("");

			ps.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

			ps.Append("<Clip>");
			ps.Append("<DisplayMode>" + 1 + "</DisplayMode>");
			ps.Append("<AutoPopup>");
			ps.Append("<Name>AutoPopup</Name>");
			ps.Append("<ID>0</ID>");
			ps.Append("<SizeFormWidth>" + C_MAINFROM_DEFAULT_WIDTH.ToString() + "</SizeFormWidth>");
			ps.Append("<SizeFormHeight>" + C_MAINFROM_DEFAULT_HEIGHT.ToString() + "</SizeFormHeight>");
			ps.Append("<Col0>" + 220 + "</Col0>");
			ps.Append("<Col1>" + -1 + "</Col1>");
			ps.Append("<Row0>" + 40 + "</Row0>");
			ps.Append("<Row1>" + 300 + "</Row1>");
			ps.Append("<Row2>" + -1 + "</Row2>");
			ps.Append("<MainFormLocationX>" + -1 + "</MainFormLocationX>");
			ps.Append("<MainFormLocationY>" + -1 + "</MainFormLocationY>");
			ps.Append("<MainFormWindowState>" + -1 + "</MainFormWindowState>");
			ps.Append("<StartPosition>" + -1 + "</StartPosition>");
			ps.Append("</AutoPopup>");

			ps.Append("<VideoFileTypes>" + CONST_DEFAULTVIDEOFILETYPES + "</VideoFileTypes>");

			string Path = "C:\\";
			ps.Append("<FolderCurrentPath>" + Path + "</FolderCurrentPath>");

			ps.Append(ToolKit.CreateNodeXML(CONST_POPUPVIDEOWIDTH,	C_POPUP_VIDEO_MINIMUM_WIDTH.ToString()));
			ps.Append(ToolKit.CreateNodeXML(CONST_POPUPVIDEOHEIGHT,	C_POPUP_VIDEO_MINIMUM_HEIGHT.ToString()));
			ps.Append(ToolKit.CreateNodeXML(CONST_PLAYLIST_LASTSORT,SAVEXML_PlayListLastSort.ToString()));
			ps.Append(ToolKit.CreateNodeXML(CONST_FLYOUT_VISIBLE,	SAVEXML_FlyoutVisible.ToString()));
			ps.Append(ToolKit.CreateNodeXML(CONST_MULTIPLE_POPUPS,	SAVEXML_MultiplePopups.ToString()));

			ps.Append("</Clip>");

			return ps.ToString();
		}



		/// <summary>
		/// Returns the last folder name of a path, whether its folders are parted by \ or /. A root
		/// such as C:\ or /\, whose only separators end it, is returned whole; C:\Clips\Movies\
		/// and /home/Clips/Movies\ give Movies; a path without a trailing backslash, such as
		/// C:\Clips, is returned unchanged; a null path lands in the catch and gives an empty string.
		/// </summary>
		public string GetCurrentFolderName(string FolderPath)
		{
			string res = string.Empty;
			try
			{
				char[] separators = new char[] {'\\', '/'};
				int pos = FolderPath.LastIndexOf(@"\");

				if(pos == FolderPath.Length-1 && FolderPath.TrimEnd(separators).IndexOfAny(separators) == -1)
				{
						res = FolderPath;//	When it is root ( c:\ )
				}
				else if(FolderPath.Substring(FolderPath.Length-1,1) == @"\")
				{	
						res		= FolderPath.Substring(0,FolderPath.Length-1);
						pos		= res.LastIndexOfAny(separators);
						if(pos == -1) pos=0;
						res		= res.Substring(pos+1,res.Length-pos -1);
				}
				else
				{
						res		= FolderPath;
				}					
			}
			catch
			{
				res		= string.Empty;
			}

			return res;
		}

		#endregion

		#region Private Methods
		#region XML File Node manipulation

		/// <summary>
		/// Retrieves a float from the xml file loaded.  
		/// NOTE:  Any Node that is sent to this must be 
		/// based on the "Save.XML" level[...currently "<Clip>"].  This will pre-pend the "Save.xml" root 
		/// before beginning the search.
		/// </summary>
		/// <param name="Node"></param>
		/// <returns></returns>
		public float GetNodeDataFloat(string Node)
		{
			// The path is relative to the Clip root, such as AutoPopup/Col0; a missing node or
			// text that does not parse falls into the catch and returns 0.
			try
			{
				XmlNode node1	= ConfigXMLDoc.SelectSingleNode("/" + "Clip" + "/" + Node); 
				return float.Parse(node1.InnerText.ToString());
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Retrieves an integer from the xml file loaded.  
		/// NOTE:  Any Node that is sent to this must be 
		/// based on the "Save.XML" level[...currently "<Clip>"].  This will pre-pend the "Save.xml" root 
		/// before beginning the search.
		/// </summary>
		/// <param name="Node"></param>
		/// <returns></returns>
		public int GetNodeDataInt(string Node)
		{
			// Same lookup as GetNodeDataFloat; a missing node or non-integer text such as 12.5
			// returns 0.
			try
			{
				XmlNode node1	= ConfigXMLDoc.SelectSingleNode("/" + "Clip" + "/" + Node); 
				return int.Parse(node1.InnerText.ToString());
			}
			catch
			{
				return 0;
			}
		}


		/// <summary>
		/// Retrieves a string from the xml file loaded. 
		/// NOTE:  Any Node that is sent to this must be 
		/// based on the "Save.XML" level[...currently "<Clip>"].  This will pre-pend the "Save.xml" root 
		/// before beginning the search.
		/// </summary>
		/// <param name="Node"></param>
		/// <returns></returns>
		public string GetNodeDataString(string Node)
		{
			// Starts empty so that a missing node, which makes InnerText throw, returns an empty
			// string.
			string res = string.Empty;

			try
			{
				XmlNode node1	= ConfigXMLDoc.SelectSingleNode("/" + "Clip" + "/" + Node); 
				res				= node1.InnerText.ToString();
			}
			catch
			{}

			return res;
		}
		#endregion
		#endregion
	}
}
