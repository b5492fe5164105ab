/*
 * Lets the user pick, clear or restore the background image path for one tile, for the defaults of
 * one view, or for the root-level defaults, in either the "static" or the "hover" variant, all
 * held in an XmlDocument supplied by the caller. The radio button handlers set g_sXmlType to
 * choose the scope, and GetSavedImage reads the path stored for that scope and type and turns it
 * into a preview through GetTileImage. Change and Remove put a new or empty path in
 * g_sBackgroundImagePath and then call the Save method for the current scope, which writes it into
 * the matching node. Restore copies the next wider default down one level (view default into the
 * tile, root default into the view) or clears the root value. Every edit is made on the same
 * XmlDocument object the caller passed in, so the caller sees the changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace BraviTix.Tools
{
    public partial class BackgroundImageDialog : Form
    {
        /// <summary>
        /// Compared with the text of the first child of each tile element, so a tile's name must be
        /// its first child.
        /// </summary>
        private string g_sTileName = string.Empty;
        private XmlDocument g_xmlDocument;

        /// <summary>
        /// Compared with the text of the first child of each view element, so the view ID must be
        /// that element's first child.
        /// </summary>
        private string g_sCurrentViewID = string.Empty;
        /// <summary>
        /// Scope selector, which must equal one of the three exact strings used in the switch
        /// statements. It starts as "Current Tile" to match Tile_RadioButton, which is checked when
        /// the form is created.
        /// </summary>
        private string g_sXmlType = "Current Tile";
        /// <summary>
        /// "static" selects the backgroundimage and defaultbackgroundimage nodes, "hover" the
        /// hoverbackgroundimage and defaulthoverbackgroundimage nodes.
        /// </summary>
        private string g_sType = string.Empty;

        /// <summary>
        /// Path waiting to be written by the Save methods: the file picked by Change, or empty
        /// after Remove.
        /// </summary>
        private string g_sBackgroundImagePath = string.Empty;

        /// <summary>
        /// The document is stored as a reference to the caller's object, so later edits through
        /// g_xmlDocument change that same document.
        /// </summary>
        public BackgroundImageDialog(string sTileName, ref XmlDocument xmlSavedSettings, string sCurrentViewID, string sType)
        {
            InitializeComponent();

            this.g_sTileName = sTileName;
            this.g_xmlDocument = xmlSavedSettings;
            this.g_sCurrentViewID = sCurrentViewID;
            this.g_sType = sType;
            
            // With sType "hover" the title becomes " Background Image (hover)".
            this.Text += " (" + sType + ")";

            // g_sXmlType still holds its initial "Current Tile" here, so the first preview is the
            // tile's own image.
            this.BackgroundImage_PictureBox.Image = GetSavedImage();
        }

        /// <summary>
        /// Returns the image stored for the current scope and type, or null when no matching view
        /// or tile is found, when the type is neither "static" nor "hover", or when GetTileImage
        /// cannot produce an image from the stored path.
        /// </summary>
        private Image GetSavedImage()
        {
            Image _image = null;

            switch (this.g_sXmlType)
            {
                case "Current Tile":
                    XmlNodeList xmlViewNodeList_fromCurrentTile = this.g_xmlDocument.DocumentElement.GetElementsByTagName("view");
                    foreach (XmlNode xmlTempViewNode in xmlViewNodeList_fromCurrentTile)
                    {
                        // Only the first view whose ID matches is searched; the break after the
                        // tile loop leaves the view loop even if the tile was not found there.
                        if (xmlTempViewNode.FirstChild.InnerText == this.g_sCurrentViewID)
                        {
                            XmlNodeList xmlChildTileNodeList = xmlTempViewNode.SelectNodes("tile");
                            foreach (XmlNode xmlCurrentTileNode in xmlChildTileNodeList)
                            {
                                if (xmlCurrentTileNode.FirstChild.InnerText == this.g_sTileName)
                                {
                                    XmlNode xmlTempBackGroundImageNode = null;
                                    if (this.g_sType == "static")
                                    {
                                        xmlTempBackGroundImageNode = xmlCurrentTileNode.SelectSingleNode("backgroundimage");

                                        _image = GetTileImage(xmlTempBackGroundImageNode.InnerText);
                                    }

                                    else if (this.g_sType == "hover")
                                    {
                                        xmlTempBackGroundImageNode = xmlCurrentTileNode.SelectSingleNode("hoverbackgroundimage");

                                        _image = GetTileImage(xmlTempBackGroundImageNode.InnerText);
                                    }

                                    // Stops at the first tile with this name, so any later
                                    // duplicates are ignored.
                                    break;
                                }
                            }

                            break;
                        }
                    }
                    break;

                case "Default For Current View":
                    XmlNodeList xmlViewNodeList_fromCurrentView = this.g_xmlDocument.DocumentElement.GetElementsByTagName("view");
                    foreach (XmlNode xmlViewNode in xmlViewNodeList_fromCurrentView)
                    {
                        if (xmlViewNode.FirstChild.InnerText == this.g_sCurrentViewID)
                        {
                            XmlNode xmlTempBackGroundImageNode = null;
                            if (this.g_sType == "static")
                            {
                                xmlTempBackGroundImageNode = xmlViewNode.SelectSingleNode("defaultbackgroundimage");

                                _image = GetTileImage(xmlTempBackGroundImageNode.InnerText);
								
								// Each break in this block ends the view loop once the matching
								// view has been read.
								break;
                            }

                            else if (this.g_sType == "hover")
                            {
                                xmlTempBackGroundImageNode = xmlViewNode.SelectSingleNode("defaulthoverbackgroundimage");

                                _image = GetTileImage(xmlTempBackGroundImageNode.InnerText);
								
								break;
                            }

                            break;
                        }
                    }
                    break;

                // Root defaults are direct children of the document element, found by a relative
                // SelectSingleNode.
                case "Default For WinClickPro (All)":
                    XmlNode xmlRootNode = g_xmlDocument.DocumentElement;
                    XmlNode xmlTempBackGroundImageNode_fromRoot = null;
                    if (this.g_sType == "static")
                    {
                        xmlTempBackGroundImageNode_fromRoot = xmlRootNode
                                                            .SelectSingleNode("defaultbackgroundimage");

                        _image = GetTileImage(xmlTempBackGroundImageNode_fromRoot.InnerText);
                    }

                    else if (this.g_sType == "hover")
                    {
                        xmlTempBackGroundImageNode_fromRoot = xmlRootNode
                                                            .SelectSingleNode("defaulthoverbackgroundimage");

                        _image = GetTileImage(xmlTempBackGroundImageNode_fromRoot.InnerText);
                    }
                    break;
            }

            return _image;
        }


        #region SAVE CURRENT IMAGE

        /// <summary>
        /// The tile node comes from XmlHelper.GetTileNode, given the tile name and view ID. Its
        /// backgroundimage or hoverbackgroundimage child then receives the pending path.
        /// </summary>
        private void SaveTileBackgroundImage()
        {
            XmlHelper _xmlHelper = new XmlHelper(ref g_xmlDocument);
            XmlNode xmlSelectedTileNode = _xmlHelper.GetTileNode(this.g_sTileName, this.g_sCurrentViewID);

            XmlNode xmlBackgroundImageNode = null;
            if (this.g_sType == "static")
            {
                xmlBackgroundImageNode = xmlSelectedTileNode.SelectSingleNode("backgroundimage");
            }

            else if (this.g_sType == "hover")
            {
                xmlBackgroundImageNode = xmlSelectedTileNode.SelectSingleNode("hoverbackgroundimage");
            }

            xmlBackgroundImageNode.InnerText = this.g_sBackgroundImagePath;
        }

        /// <summary>
        /// Unlike the tile case, this walks every view; the outer loop has no break, so every view
        /// whose first child equals the current ID gets the new default.
        /// </summary>
        private void SaveViewBackgroundImage()
        {
            foreach (XmlNode xmlTempViewNode in this.g_xmlDocument.DocumentElement.GetElementsByTagName("view"))
            {
                if (xmlTempViewNode.FirstChild.InnerText == this.g_sCurrentViewID)
                {
                    // Child nodes are matched by name, and only the first one with the wanted name
                    // is written.
                    foreach (XmlNode xmlCurrentViewNode in xmlTempViewNode)
                    {
                        // A child with an empty name shows an error and ends the whole process
                        // with exit code 0, so nothing after this point runs.
                        if (xmlCurrentViewNode == null || xmlCurrentViewNode.Name.Length == 0)
                        {
                            MessageBox.Show("Fatal error occured while reading WinClickPro.xml (" + xmlCurrentViewNode.Name + ")");
                            Environment.Exit(0);
                        }

                        if (this.g_sType == "static")
                        {
                            if (xmlCurrentViewNode.Name == "defaultbackgroundimage")
                            {
                                xmlCurrentViewNode.InnerText = this.g_sBackgroundImagePath;
                                break;
                            }
                        }

                        else if (this.g_sType == "hover")
                        {
                            if (xmlCurrentViewNode.Name == "defaulthoverbackgroundimage")
                            {
                                xmlCurrentViewNode.InnerText = this.g_sBackgroundImagePath;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only direct children of the root are searched, and the first node with the wanted name
        /// is written.
        /// </summary>
        private void SaveWinClickProBackgroundImage()
        {
            foreach (XmlNode xmlCurrentRootChildNode in this.g_xmlDocument.DocumentElement.ChildNodes)
            {
                if (this.g_sType == "static")
                {
                    if (xmlCurrentRootChildNode.Name == "defaultbackgroundimage")
                    {
                        xmlCurrentRootChildNode.InnerText = this.g_sBackgroundImagePath;
                        break;
                    }
                }

                else if (this.g_sType == "hover")
                {
                    if (xmlCurrentRootChildNode.Name == "defaulthoverbackgroundimage")
                    {
                        xmlCurrentRootChildNode.InnerText = this.g_sBackgroundImagePath;
                        break;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Clears the preview and writes an empty path into the current scope's node. Because
        /// GetTileImage returns null for an empty string, that scope will later show no image.
        /// </summary>
        private void BackgroundImageRemove_Button_Click(object sender, EventArgs e)
        {
            this.BackgroundImage_PictureBox.Image = null;
            this.g_sBackgroundImagePath = string.Empty;

            switch (this.g_sXmlType)
            {
                // Reached only if g_sXmlType holds none of the three scope strings; nothing is
                // written in that case.
                default:
                    return;
                case "Current Tile":
                    SaveTileBackgroundImage();
                    break;

                case "Default For Current View":
                    SaveViewBackgroundImage();
                    break;

                case "Default For WinClickPro (All)":
                        SaveWinClickProBackgroundImage();
                    break;
            }
        }

        /// <summary>
        /// A cancelled dialog changes nothing. On OK, the path is stored, previewed and written at
        /// once. It is saved even if the file cannot be loaded as an image, in which case the
        /// preview is empty.
        /// </summary>
        private void BackgroundImageChange_Button_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The dialog opens in the Images folder under the application's startup directory.
            openFileDialog.InitialDirectory = Application.StartupPath + @"\Images";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.g_sBackgroundImagePath = openFileDialog.FileName;

                this.BackgroundImage_PictureBox.Image = GetTileImage(this.g_sBackgroundImagePath);

                switch (this.g_sXmlType)
                {
                    default:
                        return;

                    case "Current Tile":
                        this.SaveTileBackgroundImage();
                        break;

                    case "Default For Current View":
                        SaveViewBackgroundImage();
                        break;

                    case "Default For WinClickPro (All)":
                        SaveWinClickProBackgroundImage();
                        break;
                }                
            }
        }

        /// <summary>
        /// Passes control to the restore method for the current scope; each of them updates the
        /// preview itself.
        /// </summary>
        private void BackgroundImageRestore_Button_Click(object sender, EventArgs e)
        {
            switch (this.g_sXmlType)
            {
                default:
                    return;

                case "Current Tile":
                    RestoreTileBackgroundImage();
                    break;

                case "Default For Current View":
                    RestoreViewBackgroundImage();
                    break;

                case "Default For WinClickPro (All)":
                    RestoreRootBackgroundImage();
                    break;
            }
        }

        #region RESTORE DEFAULT IMAGE

        /// <summary>
        /// Copies the view's default value (static or hover) into the matching tile's own node and
        /// previews the result. For example, if the view's defaultbackgroundimage holds
        /// "[default]", the tile's backgroundimage becomes "[default]" and the preview shows the
        /// built-in Default resource.
        /// </summary>
        private void RestoreTileBackgroundImage()
        {
            XmlNodeList xmlViewNodeList = this.g_xmlDocument.DocumentElement.GetElementsByTagName("view");
            foreach (XmlNode xmlTempViewNode in xmlViewNodeList)
            {
                if (xmlTempViewNode.FirstChild.InnerText == this.g_sCurrentViewID)
                {
                    XmlNode xmlDefaultBackgroundImageNode = null;
                    // Any type other than "static" reads the hover default here.
                    if (this.g_sType == "static")
                    {
                        xmlDefaultBackgroundImageNode = xmlTempViewNode.SelectSingleNode("defaultbackgroundimage");
                    }
                    else
                    {
                        xmlDefaultBackgroundImageNode = xmlTempViewNode.SelectSingleNode("defaulthoverbackgroundimage");
                    }

                    XmlNodeList xmlChildTileNodeList = xmlTempViewNode.SelectNodes("tile");
                    foreach (XmlNode xmlCurrentTileNode in xmlChildTileNodeList)
                    {
                        if (xmlCurrentTileNode.FirstChild.InnerText == this.g_sTileName)
                        {
                            XmlNode xmlTempBackGroundImageNode = null;
                            if (this.g_sType == "static")
                            {
                                xmlTempBackGroundImageNode = xmlCurrentTileNode.SelectSingleNode("backgroundimage");
                            }

                            else if (this.g_sType == "hover")
                            {
                                xmlTempBackGroundImageNode = xmlCurrentTileNode.SelectSingleNode("hoverbackgroundimage");
                            }

                            xmlTempBackGroundImageNode.InnerText = xmlDefaultBackgroundImageNode.InnerText;

                            this.BackgroundImage_PictureBox.Image = GetTileImage(xmlTempBackGroundImageNode.InnerText);

                            break;
                        }
                    }

                    // Only the first view with the current ID is handled.
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the root default first, then copies its text into the matching view's default
        /// node. Only the first matching view is changed.
        /// </summary>
        private void RestoreViewBackgroundImage()
        {
            XmlNode xmlRootNode = this.g_xmlDocument.DocumentElement;
            XmlNode xmlDefaultBackgroundImageNodeFromRoot = null;
            if (this.g_sType == "static")
            {
                xmlDefaultBackgroundImageNodeFromRoot = xmlRootNode
                                                                       .SelectSingleNode("defaultbackgroundimage");
            }
            else
            {
                xmlDefaultBackgroundImageNodeFromRoot = xmlRootNode
                                                                       .SelectSingleNode("defaulthoverbackgroundimage");
            }

            XmlNodeList xmlViewNodeList = this.g_xmlDocument.DocumentElement.GetElementsByTagName("view");
            foreach (XmlNode xmlViewNode in xmlViewNodeList)
            {
                if (xmlViewNode.FirstChild.InnerText == this.g_sCurrentViewID)
                {
                    XmlNode xmlBackgroundImageNode = null;
                    if (this.g_sType == "static")
                    {
                        xmlBackgroundImageNode = xmlViewNode.SelectSingleNode("defaultbackgroundimage");
                    }

                    else if (this.g_sType == "hover")
                    {
                        xmlBackgroundImageNode = xmlViewNode.SelectSingleNode("defaulthoverbackgroundimage");
                    }

                    xmlBackgroundImageNode.InnerText = xmlDefaultBackgroundImageNodeFromRoot.InnerText;

                    this.BackgroundImage_PictureBox.Image = GetTileImage(xmlBackgroundImageNode.InnerText);

                    break;
                }
            }

        }

        /// <summary>
        /// The root level has no wider default to copy from, so restoring empties the node, and the
        /// preview becomes null because GetTileImage returns null for an empty path.
        /// </summary>
        private void RestoreRootBackgroundImage()
        {
            XmlNode xmlRootNode = this.g_xmlDocument.DocumentElement;

            if (this.g_sType == "static")
            {
                XmlNode xmlBackgroundImageNode = xmlRootNode
                                                                   .SelectSingleNode("defaultbackgroundimage");

                xmlBackgroundImageNode.InnerText = "";

                this.BackgroundImage_PictureBox.Image = GetTileImage(xmlBackgroundImageNode.InnerText);
            }

            else if (this.g_sType == "hover")
            {
                XmlNode xmlBackgroundImageNode = xmlRootNode
                                                                    .SelectSingleNode("defaulthoverbackgroundimage");

                xmlBackgroundImageNode.InnerText = "";

                this.BackgroundImage_PictureBox.Image = GetTileImage(xmlBackgroundImageNode.InnerText);
            }
        }

        #endregion
        
        /// <summary>
        /// Turns a stored path into an image. An empty string gives null. An existing file is
        /// loaded with Image.FromFile, and any exception while loading gives null. A path that is
        /// not an existing file gives the built-in Default resource only if it equals the
        /// "[default]" marker, and null otherwise. An image loaded with Image.FromFile keeps its
        /// file open until the image is disposed.
        /// </summary>
        internal static Image GetTileImage(string sImagePath)
        {
            Image _image = null;
            if (sImagePath.Length > 0)
            {
                if (File.Exists(sImagePath))
                {
                    try
                    {
                        _image = Image.FromFile(sImagePath);
                    }
                    catch (Exception)
                    {
                        _image = null;
                    }
                }
                else
                {
                    if (sImagePath == "[default]")
                    {
                        _image = Properties.Resources.Default; 
                    }
                }
            }

            return _image;
        }

        /// <summary>
        /// The Designer wires Click rather than CheckedChanged, so clicking an already checked
        /// scope still reloads the preview from the document.
        /// </summary>
        private void Tile_RadioButton_Click(object sender, EventArgs e)
        {
            this.g_sXmlType = "Current Tile";

            this.BackgroundImage_PictureBox.Image = GetSavedImage();
        }

        /// <summary>
        /// Switches to the view's default scope and shows that view's stored default.
        /// </summary>
        private void View_RadioButton_Click(object sender, EventArgs e)
        {
            this.g_sXmlType = "Default For Current View";

            this.BackgroundImage_PictureBox.Image = GetSavedImage();
        }

        /// <summary>
        /// Switches to the root-level default scope and shows that value.
        /// </summary>
        private void WinClickPro_RadioButton_Click(object sender, EventArgs e)
        {
            this.g_sXmlType = "Default For WinClickPro (All)";

            this.BackgroundImage_PictureBox.Image = GetSavedImage();
        }        
    }
}
