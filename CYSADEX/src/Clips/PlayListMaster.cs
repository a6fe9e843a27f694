/*
 * Saves and reads clip playlists as XML files with the .clpl extension. CheckForClipsSpecialFolder
 * resolves, and if needed creates, the Clips folders under My Documents; saving, naming and
 * validation all build their paths from it. savePlaylistToDefaultLocation writes there and asks
 * getIncrementedFileName for a numbered name when the file already exists. ValidateFileName checks
 * a user's name against that same folder, and CreatePlaylistName builds a default name from the
 * current date and time. LoadPlayListFromXML parses into the shared dom and returns a tree node
 * for each playlist, with a child per item.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using CYSADEX.Clips;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using CSharpFilters;

namespace CYSADEX.Clips
{
    public class PlayListMaster
    {
        /// <summary>
        /// Shared parse target; each LoadPlayListFromXML call replaces its whole content.
        /// </summary>
        private XmlDocument dom = new XmlDocument();
        private ToolKit toolKit = new ToolKit();
        /// <summary>
        /// Playlist layout used by the XPath queries: a PlayList root holds PlayListItem elements,
        /// each with a Name and Item children whose FN element holds a file name.
        /// </summary>
        public const string cTag_PlayList = "PlayList";
        public const string cTag_PlayListItem = "PlayListItem";
        public const string cTag_Name = "Name";
        public const string cTag_RootDirectory = "Clips";
        public const string cTag_TagDuration = "DUR";
        public const string cTag_CreationDate = "Creation";
        public const string cTag_LastEdited = "LastEdited";
        public const string cTag_LastAccessed = "LastAccessed";
        public const string cTag_FilePath = "FP";
        public const string cTag_FileName = "FN";
        public const string cTag_PictureStrip = "PS";
        public const string cTag_Item = "Item";

        public PlayListMaster()
        {
        }

        #region LoadPlayListXML
        public bool ValidatePlaylistXML(string xmlToValidate)
        {
            return true;
        }

        /// <summary>
        /// PlayListItem name
        /// filePath
        /// file name
        /// thumbs
        /// </summary>
        /// <param name="playlistXML">XML to parse</param>
        /// <returns>One tree node per PlayListItem</returns>
        public TreeNode[] LoadPlayListFromXML(string playlistXML)
        {
            // Malformed XML throws XmlException here; nothing in this method catches it.
            dom.LoadXml(playlistXML);
            XmlNodeList nodeList;

            // The path is relative to the document node, so it matches only when the root element
            // is PlayList; any other root gives an empty list.
            nodeList = dom.SelectNodes(cTag_PlayList + "/" + cTag_PlayListItem);
            TreeNode[] treeNodes = new TreeNode[nodeList.Count];

            for (int i = 0; i <= nodeList.Count - 1; i++)
            {
                XmlNode node;
                node = nodeList[i];
                TreeNode inTreeNode = new TreeNode();
                // Each item gets a fresh TreeNode with one child per Item element.
                loadTreeNode(nodeList[i].SelectNodes(cTag_Item), inTreeNode);
                treeNodes[i] = inTreeNode;
            }

            return treeNodes;
        }
        #endregion LoadPlayListXML

        /// <summary>
        /// The result always ends in a backslash so callers can append a file name directly, e.g.
        /// "...\Documents\Clips\Playlists\" + "Road.clpl".
        /// </summary>
        public string CheckForClipsSpecialFolder(ThumbnailObj.ClipsSpecialFolder CSF)
        {
            string savePath = string.Empty;
            string specialFolderPath = string.Empty;

            try
            {
                specialFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }
            catch { }


            if (CSF == ThumbnailObj.ClipsSpecialFolder.Playlists)
            {
                savePath = specialFolderPath + "\\"+cTag_RootDirectory+"\\Playlists";
            }
            else if (CSF == ThumbnailObj.ClipsSpecialFolder.SnapShots)
            {
                savePath = specialFolderPath + "\\" + cTag_RootDirectory + "\\SnapShots";
            }
            else if (CSF == ThumbnailObj.ClipsSpecialFolder.Clips)
            {
                savePath = specialFolderPath + "\\" + cTag_RootDirectory;
            }

            //Create directory if it doesn't exist
            if (!Directory.Exists(savePath))
            {
                try
                {
                    // CreateDirectory also creates missing parents, so Clips and Playlists both
                    // appear on first use.
                    Directory.CreateDirectory(savePath);
                }
                catch
                {
                    // If creation fails, the documents folder itself is returned, so later saves
                    // land there instead.
                    savePath = specialFolderPath;
                }
            }

            return savePath + "\\";

        }

        #region savePlaylistName
        public string savePlayListNewName(string newName, string OldName, string pathFile)
        {
            return "";
        }

        /// <summary>
        /// Saves the actual playlist xml entitled without any modifications
        /// </summary>
        /// <param name="filePathName"></param>
        /// <param name="fileXML"></param>
        /// <param name="overWrite"></param>
        /// <returns></returns>
        public string savePlayListName(string filePathName, string fileXML, bool overWrite)
        {
            XmlDocument xmlFile = new XmlDocument();
            try
            {
                // The XML is parsed before the delete, so invalid XML throws first and leaves an
                // existing file in place; any exception's message is returned.
                xmlFile.LoadXml(fileXML);
                if (File.Exists(filePathName))
                    File.Delete(filePathName);

                xmlFile.Save(filePathName);
            }
            catch (Exception ex) { return ex.Message; }

            return string.Empty;
        }

        public bool savePlaylistToDefaultLocation(string fileName, string fileXML, bool overWrite, ref string actualFileNameUsed)
        {
            XmlDocument xmlFile = new XmlDocument();
            string savePath = CheckForClipsSpecialFolder(ThumbnailObj.ClipsSpecialFolder.Playlists);
            string fName = fileName;
            bool retVal = true;

            try
            {
                string fileDest = savePath + fName + ".clpl";
                // Set before the save, so the caller learns the chosen name even when the save
                // then fails.
                actualFileNameUsed = fName;

                //Check to see if the file name already exists
                if (File.Exists(fileDest))
                {
                    // E.g. with Road.clpl present and Road(2).clpl absent, fName becomes
                    // "Road(2)".
                    fName = getIncrementedFileName(savePath,fName,".clpl");
                    actualFileNameUsed = fName;
                    fileDest = savePath + fName + ".clpl";
                    // The Name node, written in CDATA by ToolKit.CreateNodeXML, takes the new name.
                    fileXML = fileXML.Replace("<Name><![CDATA[" + fileName + "]]></Name>", "<Name><![CDATA[" + fName + "]]></Name>");
                    // Reached only when every numbered name up to (10000) is taken; that file is
                    // then replaced.
                    if (File.Exists(fileDest))
                        File.Delete(fileDest);
                }
                xmlFile.LoadXml(fileXML);
                xmlFile.Save(fileDest);
            }
            catch { retVal = false; }

            // False when any step throws, such as on malformed XML or a failed write.
            return retVal;
        }

        /// <summary>
        /// Tries (2) through (10000) in order and returns the first free name without the
        /// extension. If every one exists, the loop ends with idx at 10000 and "name(10000)" is
        /// returned.
        /// </summary>
        public string getIncrementedFileName(string specialFolder, string fileNameOnly, string fileExten)
        {
            string comboFile = string.Empty;
            int idx =1;

                for (int i = 2; i <= 10000; i++)
                {
                    idx = i;
                    comboFile = specialFolder + fileNameOnly + "(" + idx.ToString() + ")" + fileExten;
                    if (!File.Exists(comboFile))
                        break;
                }
            
            return fileNameOnly + "(" + idx.ToString() + ")";
        }
        #endregion savePlayListName

        public string CreatePlaylistName()
        {
            return CreatePlaylistName(CheckForClipsSpecialFolder(ThumbnailObj.ClipsSpecialFolder.Playlists));
        }

        public string CreatePlaylistName(string filePath)
        {
            int numberAttempt = 0;
            //Get file name from current date
            string newName = genPlaylistName();

            //Check to see if that file already exists
            string baseName = newName;
            Random rand = new Random();
            while (filePath != string.Empty && File.Exists(filePath + newName))
            {
                // Next excludes its upper bound, so the suffix is 1 to 98. It goes before the
                // extension, turning "... 10.15.30 PM.clpl" into "... 10.15.30 PM42.clpl".
                int n = rand.Next(1, 99);
                newName = baseName.Replace(".clpl", n.ToString() + ".clpl").ToString();
                numberAttempt++;
            }

            return newName;
        }

        private string genPlaylistName()
        {
            // The culture's date and time strings may contain slashes and colons, which Windows
            // file names cannot hold, so they become dashes and dots.
            return DateTime.Now.ToShortDateString().Replace('/', '-') + " ClipsPlaylist " + DateTime.Now.ToLongTimeString().Replace(':', '.') + ".clpl";
        }

        /// <summary>
        /// Runs every check instead of stopping at the first failure. The length check overwrites
        /// returnMessage and the later checks append to it, so one call can report several
        /// problems.
        /// </summary>
        public bool ValidateFileName(string fileName, ref string returnMessage)
        {
            bool retVal = true;
            string maxLen = "The file name is to long.\n";
            string invalidChar = "Charaters / \\ | : \" ? * not allowed.\n";
            string samePlaylist = "Playlist name already exists.";
 
            string[] invalidCharacters = { "/", "\\", "|", ":", "\"", "?", "*" };

            //Test Length
            if (fileName.Length > 210)
            {
                returnMessage = maxLen;
                retVal = false;
            }

            //Test invalid characters
            for (int i = 0; i <= invalidCharacters.Length - 1; i++)
            {
                // The message is appended once per offending character kind, so "a/b:c" adds the
                // invalid-character line twice.
                if (fileName.IndexOf(invalidCharacters[i]) > -1)
                {
                    returnMessage = returnMessage + invalidChar;
                    retVal = false;
                }
            }


            //Test to see if the file name already exists
            if (File.Exists(CheckForClipsSpecialFolder(ThumbnailObj.ClipsSpecialFolder.Playlists) + fileName + ".clpl"))
            {
                // The name is tested with .clpl appended in the Playlists folder, so fileName is
                // expected without an extension.
                returnMessage = returnMessage + samePlaylist;
                retVal = false;
            }

            return retVal;
        }

        #region Helpers

        /// <summary>
        /// Compares names case-insensitively by lowering both sides and returns the index of the
        /// first match, or -1. Every node needs a Name child, because SelectSingleNode otherwise
        /// yields null and reading InnerText throws.
        /// </summary>
        private int getIndexOfPlayListItemName(XmlNodeList nodeList, string playListName)
        {
            XmlNode node;
            int retVal = -1;

            for (int i = 0; i <= nodeList.Count - 1; i++)
            {
                node = nodeList[i];

                if (node.SelectSingleNode(cTag_Name).InnerText.ToLower() == playListName.ToLower())
                {
                    retVal = i;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Adds one child per entry, labelled with its FN text; an entry without FN throws for the
        /// same null reason.
        /// </summary>
        private void loadTreeNode(XmlNodeList inXmlNodeList, TreeNode inTreeNode)
        {
            XmlNode node;

            for (int i = 0; i <= inXmlNodeList.Count - 1; i++)
            {
                node = inXmlNodeList[i];
                inTreeNode.Nodes.Add(node.SelectSingleNode(cTag_FileName).InnerText.ToString());
            }
        }

        #endregion Helpers
    }
}
