/*
 * Edits one ARGB background colour in a settings XmlDocument at one of three scopes: a single tile
 * inside a view, the default for that view, or the default on the root element. Each scope has one
 * colour for the "static" state and one for the "hover" state. The radio buttons set the scope
 * string g_sXmlType, GetSavedColor reads that scope's element into the picture box, and the Save
 * methods write the picture box colour back. Every Change, Remove and Restore click rewrites the
 * matching element at once in the document object the caller passed in. Colours are stored as the
 * text "A,R,G,B", written with the invariant culture and read back with the current culture.
 */
using BraviTix.Tools.Properties;
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Globalization;

namespace BraviTix.Tools
{
    /// <summary>
    /// Each button writes to the document as soon as it is clicked, so closing the form any way
    /// other than Save still leaves those earlier edits in the document.
    /// </summary>
    public class BackgroundColorDialog : Form
    {
        /// <summary>
        /// Matched against the text of the first child node of each tile element under the current
        /// view.
        /// </summary>
        private string g_sTileName = string.Empty;
        /// <summary>
        /// This is the caller's own document object, so each edit made through this field is seen
        /// by the caller without any copy step.
        /// </summary>
        private XmlDocument g_xmlDocument;
        /// <summary>
        /// Matched against the text of the first child node of each view element anywhere in the
        /// document.
        /// </summary>
        private string g_sCurrentViewID = string.Empty;
        /// <summary>
        /// Scope selector. Its three literal values must match the case labels in GetSavedColor and
        /// in the click handlers exactly, or no branch runs. It starts at the tile scope to agree
        /// with Tile_RadioButton being checked at load.
        /// </summary>
        private string g_sXmlType = "Current Tile";
        /// <summary>
        /// "static" selects the backgroundcolor elements and "hover" selects the
        /// hoverbackgroundcolor ones. With any other value GetSavedColor returns Transparent and
        /// the three Save methods write nothing.
        /// </summary>
        private string g_sType = string.Empty;

        private System.ComponentModel.IContainer components;
        private Button BackgroundColorChange_Button;
        /// <summary>
        /// The working value shared by all handlers: reads and restores set its BackColor, and
        /// every Save method reads that BackColor back out.
        /// </summary>
        private PictureBox BackgroundColor_PictureBox;
        private Button BackgroundColorRemove_Button;
        private Button BackgroundColorRestore_Button;
        /// <summary>
        /// It has DialogResult.OK and no Click handler, so pressing it just closes a modally shown
        /// form with OK.
        /// </summary>
        private Button BackgroundColorSave_Button;
        /// <summary>
        /// The radio buttons are wired through Click, not CheckedChanged, so clicking the option
        /// that is already checked reloads the colour from the document again.
        /// </summary>
        private RadioButton Tile_RadioButton;
        private RadioButton View_RadioButton;
        private RadioButton WinClickPro_RadioButton;

        /// <summary>
        /// InitializeComponent runs first so the picture box exists. The fields are set before
        /// GetSavedColor because it reads all of them. With sType "hover" the caption becomes "
        /// Background Color  (hover)".
        /// </summary>
        public BackgroundColorDialog(string sTileName, ref XmlDocument xmlSavedSettings, string sCurrentViewID, string sType)
        {
            InitializeComponent();
            this.g_sTileName = sTileName;
            this.g_xmlDocument = xmlSavedSettings;
            this.g_sCurrentViewID = sCurrentViewID;
            this.g_sType = sType;
            this.Text += " (" + sType + ")";
            this.BackgroundColor_PictureBox.BackColor = this.GetSavedColor();
        }

        /// <summary>
        /// Gets the background color of the image as saved in the settings file.
        /// </summary>
        /// <returns>The saved background color of the image.</returns>
        private Color GetSavedColor()
        {
            // Returned unchanged when no element matches, when the stored text is empty, or when
            // g_sType is neither "static" nor "hover".
            Color rColor = Color.Transparent;

            // Each scope reads a different place: a tile child of the matching view, the view's
            // own default children, or direct children of the root.
            switch (g_sXmlType)
            {
                case "Current Tile":
                    // GetElementsByTagName finds view elements at any depth. A view is identified
                    // only by the text of its first child node, so that child must hold the ID.
                    XmlNodeList itemList = g_xmlDocument.DocumentElement.GetElementsByTagName("view");
                    foreach (XmlNode view in itemList)
                    {
                        if (view.FirstChild.InnerText == g_sCurrentViewID)
                        {
                            XmlNodeList tileList = view.SelectNodes("tile");
                            foreach (XmlNode tile in tileList)
                            {
                                // A tile is likewise identified by the text of its first child
                                // node.
                                if (tile.FirstChild.InnerText == g_sTileName)
                                {
                                    XmlNode backgroundColorNode = null;
                                    if (g_sType == "static")
                                    {
                                        backgroundColorNode = tile.SelectSingleNode("backgroundcolor");

                                        // SelectSingleNode returns null when the element is
                                        // absent, so each matched tile must carry the colour
                                        // element for the chosen state before its text is read.
                                        string sBackgroundColorNodeText = backgroundColorNode.InnerText;
                                        if (sBackgroundColorNodeText.Length <= 0)
                                        {
                                            // Empty text means no colour has been set. This break
                                            // leaves the tile loop, and the break after that loop
                                            // leaves the view loop, so Transparent is returned.
                                            break;
                                        }

                                        // Expects four comma-separated integers in A,R,G,B order,
                                        // each from 0 to 255. For example, "128,10,20,30" gives
                                        // A=128, R=10, G=20, B=30.
                                        string[] BackgroundColorArray = sBackgroundColorNodeText.Split(',');
                                        rColor = Color.FromArgb(Convert.ToInt32(BackgroundColorArray[0], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[1], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[2], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[3], CultureInfo.CurrentCulture));
                                    }
                                    else if (g_sType == "hover")
                                    {
                                        backgroundColorNode = tile.SelectSingleNode("hoverbackgroundcolor");

                                        string sBackgroundColorNodeText = backgroundColorNode.InnerText;
                                        if (sBackgroundColorNodeText.Length <= 0)
                                        {
                                            break;
                                        }

                                        string[] BackgroundColorArray = sBackgroundColorNodeText.Split(',');
                                        rColor = Color.FromArgb(Convert.ToInt32(BackgroundColorArray[0], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[1], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[2], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[3], CultureInfo.CurrentCulture));
                                    }
                                    // Stops at the first tile with the matching name, so a later
                                    // tile with the same name is never read.
                                    break;
                                }
                            }
                            // Only the first view with the matching ID is searched; later views
                            // with the same ID are ignored.
                            break;
                        }
                    }
                    break;

                case "Default For Current View":
                    XmlNodeList viewList = g_xmlDocument.DocumentElement.GetElementsByTagName("view");
                    foreach (XmlNode view in viewList)
                    {
                        if (view.FirstChild.InnerText == g_sCurrentViewID)
                        {
                            XmlNode backgroundColorNode = null;
                            if (g_sType == "static")
                            {
                                // On a view, SelectSingleNode with a bare name matches only that
                                // view's direct children, so the root-level element of the same
                                // name is not picked up here.
                                backgroundColorNode = view.SelectSingleNode("defaultbackgroundcolor");

                                string sBackgroundColorNodeText = backgroundColorNode.InnerText;
                                if (sBackgroundColorNodeText.Length <= 0)
                                {
                                    // Here the break leaves the view loop directly, and the method
                                    // returns Transparent.
                                    break;
                                }

                                string[] BackgroundColorArray = sBackgroundColorNodeText.Split(',');
                                rColor = Color.FromArgb(Convert.ToInt32(BackgroundColorArray[0], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[1], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[2], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[3], CultureInfo.CurrentCulture));
                            }
                            else if (g_sType == "hover")
                            {
                                backgroundColorNode = view.SelectSingleNode("defaulthoverbackgroundcolor");

                                string sBackgroundColorNodeText = backgroundColorNode.InnerText;
                                if (sBackgroundColorNodeText.Length <= 0)
                                {
                                    break;
                                }

                                string[] BackgroundColorArray = sBackgroundColorNodeText.Split(',');
                                rColor = Color.FromArgb(Convert.ToInt32(BackgroundColorArray[0], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[1], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[2], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[3], CultureInfo.CurrentCulture));
                            }

                            break;
                        }
                    }
                    break;

                case "Default For WinClickPro (All)":
                    XmlNode rootNode = g_xmlDocument.DocumentElement;
                    XmlNode winclickproDefaults = null;
                    if (g_sType == "static")
                    {
                        // A bare name matches only direct children of the root, so view-level
                        // elements with the same name are not matched.
                        winclickproDefaults = rootNode.SelectSingleNode("defaultbackgroundcolor");

                        string sBackgroundColorNodeText = winclickproDefaults.InnerText;
                        if (sBackgroundColorNodeText.Length <= 0)
                        {
                            // This break leaves the switch, so the method returns Transparent.
                            break;
                        }

                        string[] BackgroundColorArray = sBackgroundColorNodeText.Split(',');
                        rColor = Color.FromArgb(Convert.ToInt32(BackgroundColorArray[0], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[1], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[2], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[3], CultureInfo.CurrentCulture));
                    }
                    else if (g_sType == "hover")
                    {
                        winclickproDefaults = rootNode.SelectSingleNode("defaulthoverbackgroundcolor");

                        string sBackgroundColorNodeText = winclickproDefaults.InnerText;
                        if (sBackgroundColorNodeText.Length <= 0)
                        {
                            break;
                        }

                        string[] BackgroundColorArray = sBackgroundColorNodeText.Split(',');
                        rColor = Color.FromArgb(Convert.ToInt32(BackgroundColorArray[0], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[1], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[2], CultureInfo.CurrentCulture), Convert.ToInt32(BackgroundColorArray[3], CultureInfo.CurrentCulture));
                    }
                    break;
            }
            return rColor;
        }

        /// <summary>
        /// Save the color that has been set for the tile.
        /// </summary>
        private void SaveTileBackgroundColor()
        {
            XmlHelper xmlHelper = new XmlHelper(ref g_xmlDocument);
            // The lookup by tile name and view ID is delegated to XmlHelper. A null result means
            // nothing is written.
            XmlNode tileNode = xmlHelper.GetTileNode(g_sTileName, g_sCurrentViewID);

            if (tileNode != null)
            {
                // For either state type the loop body writes and breaks on its first pass, so the
                // check below in practice inspects only the tile's first child node. With any
                // other type it visits every child and writes nothing.
                foreach (XmlNode xnode in tileNode)
                {
                    if ((xnode == null) || (xnode.Name.Length == 0))
                    {
                        // The process ends with exit code 0 right after the message box is
                        // dismissed.
                        MessageBox.Show("Fatal error occured while reading WinClickPro.xml (" + tileNode.Name + ")");
                        Environment.Exit(0);
                    }
                    XmlNode backgroundColorNode = null;

                    if (g_sType == "static")
                    {
                        // The element must already exist on the tile. Its text is replaced, not
                        // appended to.
                        backgroundColorNode = tileNode.SelectSingleNode("backgroundcolor");
                        // Alpha comes from GetAlphaChannel. For example, a picked red is
                        // written as "255,255,0,0".
                        backgroundColorNode.InnerText = GetAlphaChannel() + "," + BackgroundColor_PictureBox.BackColor.R.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.G.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.B.ToString(CultureInfo.InvariantCulture);
                        break;
                    }
                    else if (g_sType == "hover")
                    {
                        backgroundColorNode = tileNode.SelectSingleNode("hoverbackgroundcolor");
                        backgroundColorNode.InnerText = GetAlphaChannel() + "," + BackgroundColor_PictureBox.BackColor.R.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.G.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.B.ToString(CultureInfo.InvariantCulture);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Save the color that has been set for the view.
        /// </summary>
        private void SaveViewBackgroundColor()
        {
            // Uses the same view match as GetSavedColor: the first view whose first child text
            // equals the ID.
            XmlNodeList itemList = g_xmlDocument.DocumentElement.GetElementsByTagName("view");
            foreach (XmlNode view in itemList)
            {
                if (view.FirstChild.InnerText == g_sCurrentViewID)
                {
                    XmlNode backgroundColorNode = null;

                    if (g_sType == "static")
                    {
                        backgroundColorNode = view.SelectSingleNode("defaultbackgroundcolor");
                        backgroundColorNode.InnerText = GetAlphaChannel() + "," + BackgroundColor_PictureBox.BackColor.R.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.G.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.B.ToString(CultureInfo.InvariantCulture);
                        // This break leaves the view loop after the first match. With any other
                        // g_sType the loop keeps going and writes nothing.
                        break;
                    }
                    else if (g_sType == "hover")
                    {
                        backgroundColorNode = view.SelectSingleNode("defaulthoverbackgroundcolor");
                        backgroundColorNode.InnerText = GetAlphaChannel() + "," + BackgroundColor_PictureBox.BackColor.R.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.G.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.B.ToString(CultureInfo.InvariantCulture);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Save the color that has been set for WinClickPro (All).
        /// </summary>
        private void SaveWinClickProBackgroundColor()
        {
            XmlNode rootNode = g_xmlDocument.DocumentElement;
            XmlNode winclickproDefaults = null;

            if (g_sType == "static")
            {
                // Writes a direct child of the root, the same element that the WinClickPro scope
                // of GetSavedColor reads.
                winclickproDefaults = rootNode.SelectSingleNode("defaultbackgroundcolor");
                winclickproDefaults.InnerText = GetAlphaChannel() + "," + BackgroundColor_PictureBox.BackColor.R.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.G.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.B.ToString(CultureInfo.InvariantCulture);
            }
            else if (g_sType == "hover")
            {
                winclickproDefaults = rootNode.SelectSingleNode("defaulthoverbackgroundcolor");
                winclickproDefaults.InnerText = GetAlphaChannel() + "," + BackgroundColor_PictureBox.BackColor.R.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.G.ToString(CultureInfo.InvariantCulture) + "," + BackgroundColor_PictureBox.BackColor.B.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Set the background color of the selected level to transparent and save it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundColorRemove_Button_Click(object sender, EventArgs e)
        {
            // Color.Transparent is ARGB 0,255,255,255, so the save that follows writes
            // "0,255,255,255" rather than an empty string. GetSavedColor reads that back as alpha
            // 0 with white components.
            this.BackgroundColor_PictureBox.BackColor = Color.Transparent;

            // Dispatches on the scope chosen by the radio buttons. The Change and Restore handlers
            // repeat the same three-way switch.
            switch (g_sXmlType)
            {
                case "Current Tile":
                    this.SaveTileBackgroundColor();
                    break;

                case "Default For Current View":
                    this.SaveViewBackgroundColor();
                    break;

                case "Default For WinClickPro (All)":
                    this.SaveWinClickProBackgroundColor();
                    break;
            }
        }

        /// <summary>
        /// Get the color from the user. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundColorChange_Button_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            // Seeding the dialog with the current colour makes it open on that colour.
            colorDialog.Color = this.BackgroundColor_PictureBox.BackColor;

            // On Cancel the picture box keeps its colour, but the save below still runs and
            // rewrites that colour in A,R,G,B form, with alpha included.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.BackgroundColor_PictureBox.BackColor = colorDialog.Color;
            }
            colorDialog.Dispose();

            switch (g_sXmlType)
            {
                case "Current Tile":
                    this.SaveTileBackgroundColor();
                    break;

                case "Default For Current View":
                    this.SaveViewBackgroundColor();
                    break;

                case "Default For WinClickPro (All)":
                    this.SaveWinClickProBackgroundColor();
                    break;
            }
        }

        /// <summary>
        /// Returns the alpha channel of the background color selected.
        /// </summary>
        /// <returns>The alpha channel.</returns>
        private string GetAlphaChannel()
        {
            // The result is the shown colour's own alpha, so a stored alpha such as 128 is kept.
            string sAlphaChannel = string.Empty;

            // Any colour with alpha 0, named Transparent or built with Color.FromArgb, gives "0".
            if (this.BackgroundColor_PictureBox.BackColor.A == 0)
            {
                sAlphaChannel = "0";
            }
            else
            {
                sAlphaChannel = this.BackgroundColor_PictureBox.BackColor.A.ToString(CultureInfo.InvariantCulture);
            }
            return sAlphaChannel;
        }

        /// <summary>
        /// Called when the user clicks restore default button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundColorRestore_Button_Click(object sender, EventArgs e)
        {
            // Each restore copies the parent level's value into the picture box, and the save that
            // follows rewrites it from the picture box. For example, a view default of
            // "128,10,20,30" ends up on the tile as "128,10,20,30".
            switch (g_sXmlType)
            {
                // Each restore puts the parent level's colour into the picture box before the save
                // reads it. Swapping the two calls would save the old colour instead.
                case "Current Tile":
                    this.RestoreTileBackgroundColor();
                    this.SaveTileBackgroundColor();
                    break;

                case "Default For Current View":
                    this.RestoreViewBackgroundColor();
                    this.SaveViewBackgroundColor();
                    break;

                case "Default For WinClickPro (All)":
                    // RestoreRootBackgroundColor writes "0,0,0,0" and shows Transparent. The save
                    // then rewrites the root element from that Transparent as "0,255,255,255".
                    this.RestoreRootBackgroundColor();
                    this.SaveWinClickProBackgroundColor();
                    break;
            }
        }

        /// <summary>
        /// Restores the background color of the tile to the default value for the view.
        /// </summary>
        private void RestoreTileBackgroundColor()
        {
            // Finds the view first to read its default, then looks for the tile inside that same
            // view.
            XmlNodeList itemList = g_xmlDocument.DocumentElement.GetElementsByTagName("view");
            foreach (XmlNode view in itemList)
            {
                if (view.FirstChild.InnerText == g_sCurrentViewID)
                {
                    XmlNode viewBackgroundColorNode = null;
                    // Any type other than "static" reads the hover default of the view here.
                    if (g_sType == "static")
                    {
                        viewBackgroundColorNode = view.SelectSingleNode("defaultbackgroundcolor");
                    }
                    else
                    {
                        viewBackgroundColorNode = view.SelectSingleNode("defaulthoverbackgroundcolor");
                    }

                    XmlNodeList tileList = view.SelectNodes("tile");
                    foreach (XmlNode tile in tileList)
                    {
                        if (tile.FirstChild.InnerText == g_sTileName)
                        {
                            XmlNode backgroundColorNode = null;
                            if (g_sType == "static")
                            {
                                backgroundColorNode = tile.SelectSingleNode("backgroundcolor");
                            }
                            else if (g_sType == "hover")
                            {
                                backgroundColorNode = tile.SelectSingleNode("hoverbackgroundcolor");
                            }

                            // An empty view default means no colour is set, which shows as
                            // Transparent, as GetSavedColor shows it.
                            backgroundColorNode.InnerText = viewBackgroundColorNode.InnerText;
                            string sText = backgroundColorNode.InnerText;
                            string[] sArray = sText.Split(',');
                            // The picture box is reset to Transparent before parsing, so empty
                            // text leaves it Transparent. Split on empty text gives one empty
                            // element, which is never indexed.
                            this.BackgroundColor_PictureBox.BackColor = Color.Transparent;
                            if (sText.Length > 0)
                            {
                                this.BackgroundColor_PictureBox.BackColor = Color.FromArgb(Convert.ToInt32(sArray[0], CultureInfo.CurrentCulture), Convert.ToInt32(sArray[1], CultureInfo.CurrentCulture), Convert.ToInt32(sArray[2], CultureInfo.CurrentCulture), Convert.ToInt32(sArray[3], CultureInfo.CurrentCulture));
                            }
                            // Only the first tile with the matching name is restored.
                            break;
                        }
                    }

                    // Only the first view with the matching ID is used.
                    break;
                }
            }
        }

        /// <summary>
        /// Restores the background color of the view to the default value for WinClickPro.
        /// </summary>
        private void RestoreViewBackgroundColor()
        {
            // The root default is read once, before the loop. It is a direct child of the root
            // element.
            XmlNode rootNode = g_xmlDocument.DocumentElement;
            XmlNode rootNodeBackgroundColor = null;
            if (g_sType == "static")
            {
                rootNodeBackgroundColor = rootNode.SelectSingleNode("defaultbackgroundcolor");
            }
            else
            {
                rootNodeBackgroundColor = rootNode.SelectSingleNode("defaulthoverbackgroundcolor");
            }

            XmlNodeList itemList = g_xmlDocument.DocumentElement.GetElementsByTagName("view");
            foreach (XmlNode view in itemList)
            {
                if (view.FirstChild.InnerText == g_sCurrentViewID)
                {
                    XmlNode viewBackgroundColorNode = null;
                    if (g_sType == "static")
                    {
                        viewBackgroundColorNode = view.SelectSingleNode("defaultbackgroundcolor");
                    }
                    else if (g_sType == "hover")
                    {
                        viewBackgroundColorNode = view.SelectSingleNode("defaulthoverbackgroundcolor");
                    }

                    // An empty root default means no colour is set, which shows as Transparent.
                    viewBackgroundColorNode.InnerText = rootNodeBackgroundColor.InnerText;
                    string sText = viewBackgroundColorNode.InnerText;
                    string[] sArray = sText.Split(',');
                    // As in the tile restore, empty text leaves the picture box Transparent and
                    // skips parsing.
                    this.BackgroundColor_PictureBox.BackColor = Color.Transparent;
                    if (sText.Length > 0)
                    {
                        this.BackgroundColor_PictureBox.BackColor = Color.FromArgb(Convert.ToInt32(sArray[0], CultureInfo.CurrentCulture), Convert.ToInt32(sArray[1], CultureInfo.CurrentCulture), Convert.ToInt32(sArray[2], CultureInfo.CurrentCulture), Convert.ToInt32(sArray[3], CultureInfo.CurrentCulture));
                    }
                    // Only the first view with the matching ID is restored.
                    break;
                }
            }
        }

        /// <summary>
        /// Sets WinClickPro default background color value to 0,0,0,0.
        /// </summary>
        private void RestoreRootBackgroundColor()
        {
            // Writes the literal "0,0,0,0", which GetSavedColor would read as FromArgb(0,0,0,0):
            // black with alpha 0. Nothing is written when g_sType is neither value.
            XmlNode rootNode = g_xmlDocument.DocumentElement;
            XmlNode rootNodeBackgroundColor = null;

            if (g_sType == "static")
            {
                rootNodeBackgroundColor = rootNode.SelectSingleNode("defaultbackgroundcolor");
                rootNodeBackgroundColor.InnerText = "0,0,0,0";
                this.BackgroundColor_PictureBox.BackColor = Color.Transparent;
            }
            else if (g_sType == "hover")
            {
                rootNodeBackgroundColor = rootNode.SelectSingleNode("defaulthoverbackgroundcolor");
                rootNodeBackgroundColor.InnerText = "0,0,0,0";
                this.BackgroundColor_PictureBox.BackColor = Color.Transparent;
            }

        }

        /// <summary>
        /// Switches the scope and reloads the picture box from the document. Nothing is written.
        /// </summary>
        private void Tile_RadioButton_Click(object sender, EventArgs e)
        {
            g_sXmlType = "Current Tile";
            this.BackgroundColor_PictureBox.BackColor = GetSavedColor();
        }

        /// <summary>
        /// Switches to the view-default scope and reloads its stored colour.
        /// </summary>
        private void View_RadioButton_Click(object sender, EventArgs e)
        {
            g_sXmlType = "Default For Current View";
            this.BackgroundColor_PictureBox.BackColor = GetSavedColor();
        }

        /// <summary>
        /// Switches to the root-default scope and reloads its stored colour.
        /// </summary>
        private void WinClickPro_RadioButton_Click(object sender, EventArgs e)
        {
            g_sXmlType = "Default For WinClickPro (All)";
            this.BackgroundColor_PictureBox.BackColor = GetSavedColor();
        }

        /// <summary>
        /// components is disposed only when disposing is true and it is not null, then the base
        /// form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It loads the button images from the form's resources by name, checks
        /// Tile_RadioButton to match the starting scope, and wires Click events for the three
        /// action buttons and the three radio buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackgroundColorDialog));
            this.BackgroundColorChange_Button = new Button();
            this.BackgroundColor_PictureBox = new PictureBox();
            this.BackgroundColorRemove_Button = new Button();
            this.BackgroundColorRestore_Button = new Button();
            this.BackgroundColorSave_Button = new Button();
            this.Tile_RadioButton = new RadioButton();
            this.View_RadioButton = new RadioButton();
            this.WinClickPro_RadioButton = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.BackgroundColor_PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // BackgroundColorChange_Button
            // 
            this.BackgroundColorChange_Button.BackgroundImage = ((Image)(resources.GetObject("BackgroundColorChange_Button.BackgroundImage")));
            this.BackgroundColorChange_Button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundColorChange_Button.ForeColor = Color.FromArgb(0, 64, 128);
            this.BackgroundColorChange_Button.Location = new Point(212, 49);
            this.BackgroundColorChange_Button.Name = "BackgroundColorChange_Button";
            this.BackgroundColorChange_Button.Size = new Size(75, 23);
            this.BackgroundColorChange_Button.TabIndex = 0;
            this.BackgroundColorChange_Button.Text = "Change";
            this.BackgroundColorChange_Button.UseVisualStyleBackColor = true;
            this.BackgroundColorChange_Button.Click += new EventHandler(this.BackgroundColorChange_Button_Click);
            // 
            // BackgroundColor_PictureBox
            // 
            this.BackgroundColor_PictureBox.BackColor = Color.Transparent;
            this.BackgroundColor_PictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.BackgroundColor_PictureBox.Location = new Point(100, 49);
            this.BackgroundColor_PictureBox.Name = "BackgroundColor_PictureBox";
            this.BackgroundColor_PictureBox.Size = new Size(91, 81);
            this.BackgroundColor_PictureBox.TabIndex = 2;
            this.BackgroundColor_PictureBox.TabStop = false;
            // 
            // BackgroundColorRemove_Button
            // 
            this.BackgroundColorRemove_Button.BackgroundImage = ((Image)(resources.GetObject("BackgroundColorRemove_Button.BackgroundImage")));
            this.BackgroundColorRemove_Button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundColorRemove_Button.ForeColor = Color.FromArgb(0, 64, 128);
            this.BackgroundColorRemove_Button.Location = new Point(212, 78);
            this.BackgroundColorRemove_Button.Name = "BackgroundColorRemove_Button";
            this.BackgroundColorRemove_Button.Size = new Size(75, 23);
            this.BackgroundColorRemove_Button.TabIndex = 3;
            this.BackgroundColorRemove_Button.Text = "Remove";
            this.BackgroundColorRemove_Button.UseVisualStyleBackColor = true;
            this.BackgroundColorRemove_Button.Click += new EventHandler(this.BackgroundColorRemove_Button_Click);
            // 
            // BackgroundColorRestore_Button
            // 
            this.BackgroundColorRestore_Button.BackgroundImage = ((Image)(resources.GetObject("BackgroundColorRestore_Button.BackgroundImage")));
            this.BackgroundColorRestore_Button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundColorRestore_Button.ForeColor = Color.FromArgb(0, 64, 128);
            this.BackgroundColorRestore_Button.Location = new Point(212, 107);
            this.BackgroundColorRestore_Button.Name = "BackgroundColorRestore_Button";
            this.BackgroundColorRestore_Button.Size = new Size(75, 23);
            this.BackgroundColorRestore_Button.TabIndex = 4;
            this.BackgroundColorRestore_Button.Text = "Restore";
            this.BackgroundColorRestore_Button.UseVisualStyleBackColor = true;
            this.BackgroundColorRestore_Button.Click += new EventHandler(this.BackgroundColorRestore_Button_Click);
            // 
            // BackgroundColorSave_Button
            // 
            this.BackgroundColorSave_Button.BackColor = Color.Black;
            this.BackgroundColorSave_Button.BackgroundImage = ((Image)(resources.GetObject("BackgroundColorSave_Button.BackgroundImage")));
            this.BackgroundColorSave_Button.DialogResult = DialogResult.OK;
            this.BackgroundColorSave_Button.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BackgroundColorSave_Button.ForeColor = Color.FromArgb(0, 64, 128);
            this.BackgroundColorSave_Button.Location = new Point(149, 143);
            this.BackgroundColorSave_Button.Name = "BackgroundColorSave_Button";
            this.BackgroundColorSave_Button.Size = new Size(101, 30);
            this.BackgroundColorSave_Button.TabIndex = 5;
            this.BackgroundColorSave_Button.Text = "Save";
            this.BackgroundColorSave_Button.UseVisualStyleBackColor = false;
            // 
            // Tile_RadioButton
            // 
            this.Tile_RadioButton.AutoSize = true;
            this.Tile_RadioButton.BackColor = Color.Transparent;
            this.Tile_RadioButton.Checked = true;
            this.Tile_RadioButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Tile_RadioButton.ForeColor = Color.FromArgb(0, 64, 128);
            this.Tile_RadioButton.Location = new Point(37, 26);
            this.Tile_RadioButton.Name = "Tile_RadioButton";
            this.Tile_RadioButton.Size = new Size(91, 17);
            this.Tile_RadioButton.TabIndex = 6;
            this.Tile_RadioButton.TabStop = true;
            this.Tile_RadioButton.Text = "Current Tile";
            this.Tile_RadioButton.UseVisualStyleBackColor = false;
            this.Tile_RadioButton.Click += new EventHandler(this.Tile_RadioButton_Click);
            // 
            // View_RadioButton
            // 
            this.View_RadioButton.AutoSize = true;
            this.View_RadioButton.BackColor = Color.Transparent;
            this.View_RadioButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.View_RadioButton.ForeColor = Color.FromArgb(0, 64, 128);
            this.View_RadioButton.Location = new Point(149, 26);
            this.View_RadioButton.Name = "View_RadioButton";
            this.View_RadioButton.Size = new Size(97, 17);
            this.View_RadioButton.TabIndex = 7;
            this.View_RadioButton.Text = "Current View";
            this.View_RadioButton.UseVisualStyleBackColor = false;
            this.View_RadioButton.Click += new EventHandler(this.View_RadioButton_Click);
            // 
            // WinClickPro_RadioButton
            // 
            this.WinClickPro_RadioButton.AutoSize = true;
            this.WinClickPro_RadioButton.BackColor = Color.Transparent;
            this.WinClickPro_RadioButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.WinClickPro_RadioButton.ForeColor = Color.FromArgb(0, 64, 128);
            this.WinClickPro_RadioButton.Location = new Point(277, 26);
            this.WinClickPro_RadioButton.Name = "WinClickPro_RadioButton";
            this.WinClickPro_RadioButton.Size = new Size(120, 17);
            this.WinClickPro_RadioButton.TabIndex = 8;
            this.WinClickPro_RadioButton.Text = "WinClickPro (All)";
            this.WinClickPro_RadioButton.UseVisualStyleBackColor = false;
            this.WinClickPro_RadioButton.Click += new EventHandler(this.WinClickPro_RadioButton_Click);
            // 
            // BackgroundColorDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.Default;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(413, 195);
            this.Controls.Add(this.WinClickPro_RadioButton);
            this.Controls.Add(this.View_RadioButton);
            this.Controls.Add(this.Tile_RadioButton);
            this.Controls.Add(this.BackgroundColorSave_Button);
            this.Controls.Add(this.BackgroundColorRestore_Button);
            this.Controls.Add(this.BackgroundColorRemove_Button);
            this.Controls.Add(this.BackgroundColor_PictureBox);
            this.Controls.Add(this.BackgroundColorChange_Button);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "BackgroundColorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = " Background Color ";
            ((System.ComponentModel.ISupportInitialize)(this.BackgroundColor_PictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
