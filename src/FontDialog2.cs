/*
 * A modal font picker that edits one of three font-and-colour scopes held in a shared XmlDocument:
 * a tile inside a view, a view's defaults, or the root defaults, each for the "static" or "hover"
 * state given when the form is built. The radio buttons set g_sXmlType, which GetSavedFont and the
 * Change and Restore handlers switch on. The preview label is the working copy: Change and Restore
 * update it, then write its font and colour straight back into the XML nodes of the current scope,
 * so the caller's document is already edited before the Save button closes the form with
 * DialogResult.OK. Colours are stored as "A,R,G,B" text, fonts as separate family, size and style
 * elements.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace BraviTix.Tools {
	/// <summary>
	/// Summary description for FontDialog2.
	/// </summary>
	public partial class FontDialog2 : Form {
        /// <summary>
        /// The caller's document. XmlDocument is a reference type, so node edits made here are seen
        /// by the caller without any return value.
        /// </summary>
        private XmlDocument g_xmlDocument;
        private string g_sTileName = String.Empty;
        private string g_sCurrentViewID = string.Empty;
        /// <summary>
        /// Selected scope. It starts as "Current Tile", which matches the radio button the designer
        /// checks. It must equal one of the three case labels used below, or no load, save or
        /// restore runs.
        /// </summary>
        private string g_sXmlType = "Current Tile";
        /// <summary>
        /// Either "static" or "hover"; it picks the plain or hover-named elements in every read and
        /// write. Any other value leaves the node variables null before they are used.
        /// </summary>
        private string g_sType = string.Empty;
        FontHelper fh = new FontHelper();

		/// <summary>
		/// Stores the tile name, view ID and state, adds the state to the title, then loads the
		/// preview for the starting scope. The document must already have a root element, because
		/// GetSavedFont reads DocumentElement straight away. The document is taken by ref, but only
		/// its reference is stored.
		/// </summary>
		public FontDialog2(string sTileName, ref XmlDocument xmlSavedSettings, string sCurrentViewID, string sType) {
			InitializeComponent();
            //Set Params
            g_sTileName = sTileName;
            g_xmlDocument = xmlSavedSettings;
            g_sCurrentViewID = sCurrentViewID;
            g_sType = sType;
            // With the designer title " Font" and sType "hover", the title becomes " Font
            // (hover)".
            Text = this.Text + " (" + sType + ")";
            //Get Saved Font
            GetSavedFont();
		}

        //Get Font
        private void GetSavedFont() {
            // Reads the stored font and colour for the scope in g_sXmlType and applies them to the
            // preview label. A view matches when its first child's text equals g_sCurrentViewID,
            // and a tile matches when its first child's text equals g_sTileName. The font is
            // applied only when the family text is non-empty (the size text at root scope), and
            // the colour only when its text is non-empty. An unset scope therefore leaves the
            // label showing whatever it showed before.
            switch(g_sXmlType) {
                case "Current Tile":
                    // GetElementsByTagName returns "view" elements at any depth under the root,
                    // while SelectNodes("tile") below takes only the view's direct children.
                    XmlNodeList nlViewNodes = g_xmlDocument.DocumentElement.GetElementsByTagName("view");
                    foreach (XmlNode xnView in nlViewNodes)
                    {
                        //Check ViewiD
                        if (xnView.FirstChild.InnerText == this.g_sCurrentViewID)
                        {
                            XmlNodeList nlTileNodes = xnView.SelectNodes("tile");
                            foreach (XmlNode xnTile in nlTileNodes)
                            {
                                //Check Tile Name
                                if (xnTile.FirstChild.InnerText == this.g_sTileName)
                                {
                                    XmlNode xnFont;
                                    XmlNode xnFontSize;
                                    XmlNode xnFontStyle;
                                    XmlNode xnFontColor;
                                    xnFont = null; xnFontSize = null; xnFontStyle = null; xnFontColor = null;
                                    // Tile elements use plain names for the static state and
                                    // hover-prefixed names for the hover state. All four elements
                                    // must exist for the chosen state.
                                    if (this.g_sType == "static") {
                                        xnFont = xnTile.SelectSingleNode("fontfamily");
                                        xnFontSize = xnTile.SelectSingleNode("fontsize");
                                        xnFontStyle = xnTile.SelectSingleNode("fontstyle");
                                        xnFontColor = xnTile.SelectSingleNode("foregroundcolor");
                                    } else if (g_sType == "hover") {
                                        xnFont = xnTile.SelectSingleNode("hoverfontfamily");
                                        xnFontSize = xnTile.SelectSingleNode("hoverfontsize");
                                        xnFontStyle = xnTile.SelectSingleNode("hoverfontstyle");
                                        xnFontColor = xnTile.SelectSingleNode("hoverforegroundcolor");
                                    }
                                    //Set Font
                                    if (xnFont.InnerText.Length > 0) {
                                        ExampleText_Label.Font = fh.GetFont(xnFont.InnerText, xnFontSize.InnerText, xnFontStyle.InnerText);
                                        //Set Color
                                        string sColor = xnFontColor.InnerText;
                                        // Colour text is comma-separated integers in A,R,G,B
                                        // order, matching Color.FromArgb(alpha, red, green, blue),
                                        // and it needs at least four parts. For example,
                                        // "255,0,64,128" gives an opaque colour with red 0, green
                                        // 64 and blue 128.
                                        if (sColor.Length > 0) {
                                            string[] arguments = sColor.Split(',');
                                            this.ExampleText_Label.ForeColor = Color.FromArgb(
                                                Convert.ToInt32(arguments[0], CultureInfo.CurrentCulture),
                                                Convert.ToInt32(arguments[1], CultureInfo.CurrentCulture),
                                                Convert.ToInt32(arguments[2], CultureInfo.CurrentCulture),
                                                Convert.ToInt32(arguments[3], CultureInfo.CurrentCulture)
                                            );
                                        } //End Color
                                    }//End Font
                                    // Only the first tile with this name is read.
                                    break;
                                } //End Tilename
                            }
                            // Stops at the first matching view, whether or not a tile matched
                            // inside it.
                            break;
                        }
                        
                    }
                break;

                case "Default For Current View":
                    XmlNodeList nlViewNodesForDefaults = g_xmlDocument.DocumentElement.GetElementsByTagName("view");
                    // There is no break in this loop, so every view whose ID matches is applied in
                    // turn, and the last match in document order decides the preview.
                    foreach (XmlNode xnView in nlViewNodesForDefaults)
                    {
                        //Check View ID
                        if (xnView.FirstChild.InnerText == this.g_sCurrentViewID)
                        {
                            XmlNode xnFont;
                            XmlNode xnFontSize;
                            XmlNode xnFontStyle;
                            XmlNode xnFontColor;
                            xnFont = null; xnFontSize = null; xnFontStyle = null; xnFontColor = null;
                            // View defaults use the "default" prefix, with "defaulthover" for the
                            // hover state.
                            if (this.g_sType == "static") {
                                xnFont = xnView.SelectSingleNode("defaultfontfamily");
                                xnFontSize = xnView.SelectSingleNode("defaultfontsize");
                                xnFontStyle = xnView.SelectSingleNode("defaultfontstyle");
                                xnFontColor = xnView.SelectSingleNode("defaultforegroundcolor");
                            } else if (g_sType == "hover") {
                                xnFont = xnView.SelectSingleNode("defaulthoverfontfamily");
                                xnFontSize = xnView.SelectSingleNode("defaulthoverfontsize");
                                xnFontStyle = xnView.SelectSingleNode("defaulthoverfontstyle");
                                xnFontColor = xnView.SelectSingleNode("defaulthoverforegroundcolor");
                            }
                            //Set Font
                            if (xnFont.InnerText.Length > 0) {
                                // Uses the same family-text gate and colour parsing as the tile
                                // case.
                                this.ExampleText_Label.Font = fh.GetFont(xnFont.InnerText, xnFontSize.InnerText, xnFontStyle.InnerText);
                                //Set Color
                                string sColor = xnFontColor.InnerText;
                                if (sColor.Length > 0) {
                                    string[] arguments = sColor.Split(',');
                                    this.ExampleText_Label.ForeColor = Color.FromArgb(
                                        Convert.ToInt32(arguments[0], CultureInfo.CurrentCulture),
                                        Convert.ToInt32(arguments[1], CultureInfo.CurrentCulture),
                                        Convert.ToInt32(arguments[2], CultureInfo.CurrentCulture),
                                        Convert.ToInt32(arguments[3], CultureInfo.CurrentCulture));
                                } //End Color
                            }//End Font
                        }
                    }
                break;

                case "Default For WinClickPro (All)":
                    // The root scope reads the same default-prefixed names as a view, but as
                    // direct children of the document element.
                    XmlNode xnRootNode = g_xmlDocument.DocumentElement;
                    XmlNode xnFontRoot;
                    XmlNode xnFontSizeRoot;
                    XmlNode xnFontStyleRoot;
                    XmlNode xnFontColorRoot;
                    xnFontRoot = null; xnFontSizeRoot = null; xnFontStyleRoot = null; xnFontColorRoot = null;
                    if (g_sType == "static") {
                        xnFontRoot = xnRootNode.SelectSingleNode("defaultfontfamily");
                        xnFontSizeRoot = xnRootNode.SelectSingleNode("defaultfontsize");
                        xnFontStyleRoot = xnRootNode.SelectSingleNode("defaultfontstyle");
                        xnFontColorRoot = xnRootNode.SelectSingleNode("defaultforegroundcolor");
                    } else if (g_sType == "hover") {
                        xnFontRoot = xnRootNode.SelectSingleNode("defaulthoverfontfamily");
                        xnFontSizeRoot = xnRootNode.SelectSingleNode("defaulthoverfontsize");
                        xnFontStyleRoot = xnRootNode.SelectSingleNode("defaulthoverfontstyle");
                        xnFontColorRoot = xnRootNode.SelectSingleNode("defaulthoverforegroundcolor");
                    }
                    //Set Font
                    if (xnFontSizeRoot.InnerText.Length > 0) {
                        ExampleText_Label.Font = fh.GetFont(xnFontRoot.InnerText, xnFontSizeRoot.InnerText, xnFontStyleRoot.InnerText);
                        //Set Color
                        string sColor = xnFontColorRoot.InnerText;
                        if (sColor.Length > 0) {
                            string[] arguments = sColor.Split(',');
                            this.ExampleText_Label.ForeColor = Color.FromArgb(
                                Convert.ToInt32(arguments[0], CultureInfo.CurrentCulture),
                                Convert.ToInt32(arguments[1], CultureInfo.CurrentCulture),
                                Convert.ToInt32(arguments[2], CultureInfo.CurrentCulture),
                                Convert.ToInt32(arguments[3], CultureInfo.CurrentCulture)
                            );
                        } //End Color
                    }//End Font
                break;
            }
        }

        /// <summary>
        /// Writes the preview label's font and colour into the current tile's elements for the
        /// chosen state. XmlHelper finds the tile from the tile name and view ID; when it returns
        /// null, nothing is written. Each target element must already exist, because its text is
        /// assigned to whatever SelectSingleNode returns.
        /// </summary>
        private void SaveTileFont() {
            //Get Tile
            XmlHelper xHelper = new XmlHelper(ref g_xmlDocument);
            XmlNode xnTile = xHelper.GetTileNode(g_sTileName, g_sCurrentViewID);
            if (xnTile != null) {
                XmlNode xnel = null;
                //Change Settings
                //Font Family
                if (g_sType == "static") {
                    xnel = xnTile.SelectSingleNode("fontfamily");
                    // Only the family name is stored here; size and style go to their own
                    // elements.
                    xnel.InnerText = ExampleText_Label.Font.FontFamily.Name;
                    //Size
                    xnel = xnTile.SelectSingleNode("fontsize");
                    // Size is written in the current culture's float format, for example "8.25"
                    // for an 8.25-point font where the decimal separator is a period. Style is
                    // written as the FontStyle name, for example "Bold", or "Bold, Italic" for
                    // combined flags.
                    xnel.InnerText = ExampleText_Label.Font.Size.ToString();
                    xnel = xnTile.SelectSingleNode("fontstyle");
                    xnel.InnerText = ExampleText_Label.Font.Style.ToString();
                    //Font Color
                    xnel = xnTile.SelectSingleNode("foregroundcolor");
                    // The colour becomes "A,R,G,B", the layout GetSavedFont reads back. An opaque
                    // ForeColor of (0, 64, 128) is saved as "255,0,64,128".
                    xnel.InnerText = GetAlphaChannel() + "," + ExampleText_Label.ForeColor.R.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.G.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.B.ToString(CultureInfo.InvariantCulture);
                } else if (g_sType == "hover") {
                    xnel = xnTile.SelectSingleNode("hoverfontfamily");
                    xnel.InnerText = ExampleText_Label.Font.FontFamily.Name;
                    //Size
                    xnel = xnTile.SelectSingleNode("hoverfontsize");
                    xnel.InnerText = ExampleText_Label.Font.Size.ToString();
                    xnel = xnTile.SelectSingleNode("hoverfontstyle");
                    xnel.InnerText = ExampleText_Label.Font.Style.ToString();
                    //Font Color
                    xnel = xnTile.SelectSingleNode("hoverforegroundcolor");
                    xnel.InnerText = GetAlphaChannel() + "," + ExampleText_Label.ForeColor.R.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.G.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.B.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Makes the same writes as SaveTileFont, but against the view's default-prefixed elements.
        /// The loop has no break, so every view whose first child matches the ID receives the
        /// values.
        /// </summary>
        private void SaveViewFont() {
            //Get The View
            XmlNodeList nlViewNodes = g_xmlDocument.DocumentElement.GetElementsByTagName("view");
            foreach (XmlNode xnView in nlViewNodes)
            {
                //Check View ID
                if (xnView.FirstChild.InnerText == this.g_sCurrentViewID)
                {
                    XmlNode xnel = null;
                    //Change Settings
                    //Font Family
                    if (g_sType == "static") {
                        xnel = xnView.SelectSingleNode("defaultfontfamily");
                        xnel.InnerText = ExampleText_Label.Font.FontFamily.Name;
                        //Size
                        xnel = xnView.SelectSingleNode("defaultfontsize");
                        xnel.InnerText = ExampleText_Label.Font.Size.ToString();
                        xnel = xnView.SelectSingleNode("defaultfontstyle");
                        xnel.InnerText = ExampleText_Label.Font.Style.ToString();
                        //Font Color
                        xnel = xnView.SelectSingleNode("defaultforegroundcolor");
                        xnel.InnerText = GetAlphaChannel() + "," + ExampleText_Label.ForeColor.R.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.G.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.B.ToString(CultureInfo.InvariantCulture);
                    } else if (g_sType == "hover") {
                        xnel = xnView.SelectSingleNode("defaulthoverfontfamily");
                        xnel.InnerText = ExampleText_Label.Font.FontFamily.Name;
                        //Size
                        xnel = xnView.SelectSingleNode("defaulthoverfontsize");
                        xnel.InnerText = ExampleText_Label.Font.Size.ToString();
                        xnel = xnView.SelectSingleNode("defaulthoverfontstyle");
                        xnel.InnerText = ExampleText_Label.Font.Style.ToString();
                        //Font Color
                        xnel = xnView.SelectSingleNode("defaulthoverforegroundcolor");
                        xnel.InnerText = GetAlphaChannel() + "," + ExampleText_Label.ForeColor.R.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.G.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.B.ToString(CultureInfo.InvariantCulture);
                    }
                }
            }
        }

        /// <summary>
        /// Makes the same writes against the root's default-prefixed elements, the ones read by the
        /// "Default For WinClickPro (All)" case.
        /// </summary>
        private void SaveWinClickProFont() {
            XmlNode xnel = null;
            //Get The Root Node
            XmlNode xnRootNode = g_xmlDocument.DocumentElement;
            //Change Settings
            //Font Family
            if (g_sType == "static") {
                xnel = xnRootNode.SelectSingleNode("defaultfontfamily");
                xnel.InnerText = ExampleText_Label.Font.FontFamily.Name;
                //Size
                xnel = xnRootNode.SelectSingleNode("defaultfontsize");
                xnel.InnerText = ExampleText_Label.Font.Size.ToString();
                xnel = xnRootNode.SelectSingleNode("defaultfontstyle");
                xnel.InnerText = ExampleText_Label.Font.Style.ToString();
                //Font Color
                xnel = xnRootNode.SelectSingleNode("defaultforegroundcolor");
                xnel.InnerText = GetAlphaChannel() + "," + ExampleText_Label.ForeColor.R.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.G.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.B.ToString(CultureInfo.InvariantCulture);
            } else if (g_sType == "hover") {

                xnel = xnRootNode.SelectSingleNode("defaulthoverfontfamily");
                xnel.InnerText = ExampleText_Label.Font.FontFamily.Name;
                //Size
                xnel = xnRootNode.SelectSingleNode("defaulthoverfontsize");
                xnel.InnerText = ExampleText_Label.Font.Size.ToString();
                xnel = xnRootNode.SelectSingleNode("defaulthoverfontstyle");
                xnel.InnerText = ExampleText_Label.Font.Style.ToString();
                //Font Color
                xnel = xnRootNode.SelectSingleNode("defaulthoverforegroundcolor");
                xnel.InnerText = GetAlphaChannel() + "," + ExampleText_Label.ForeColor.R.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.G.ToString(CultureInfo.InvariantCulture) + "," + ExampleText_Label.ForeColor.B.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Opens the system font dialog seeded with the preview's font and colour, applies the
        /// choice to the label on OK, then saves the label into the selected scope.
        /// </summary>
        private void FontChange_Button_Click(object sender, System.EventArgs e) {
            FontDialog fd = new FontDialog();
            // The font must exist, simulated, vector and vertical fonts are excluded, and
            // ShowColor lets the colour be picked in the same dialog. These settings limit which
            // fonts the label can end up with.
            fd.FontMustExist = true;
            fd.AllowSimulations = false;
            fd.AllowVectorFonts = false;
            fd.AllowVerticalFonts = false;
            fd.ShowColor = true;
            fd.AllowScriptChange = true;
            // Because the dialog is seeded from the label, OK with no change keeps the same font
            // and colour.
            fd.Font = ExampleText_Label.Font;
            fd.Color = ExampleText_Label.ForeColor;

            DialogResult dr = fd.ShowDialog();
            if (dr == DialogResult.OK) {
                //Change the example Label font
                ExampleText_Label.Font = fd.Font;
                ExampleText_Label.ForeColor = fd.Color;
            }
            // The dialog is disposed before the save, which reads only the label. The save runs on
            // Cancel too, writing the label's unchanged font and colour into the selected scope.
            fd.Dispose();
            //Save Font
            switch(g_sXmlType){
                case "Current Tile":
                    SaveTileFont();
                break;
              
                case "Default For Current View":
                    SaveViewFont();
                break;
                
                case "Default For WinClickPro (All)":
                    SaveWinClickProFont();
                break;
            }
        }

        /// <summary>
        /// Each case restores first and saves second. The restore routine edits the XML and the
        /// preview label, then the matching save writes the label back into the same scope's nodes.
        /// What the label holds after the restore is therefore what stays in the document.
        /// </summary>
        private void FontRestore_Button_Click(object sender, System.EventArgs e) {
            switch (g_sXmlType)
            {
                case "Current Tile":
                    RestoreTileFont();
                    SaveTileFont();
                    break;

                case "Default For Current View":
                    RestoreViewFont();
                    SaveViewFont();
                    break;

                case "Default For WinClickPro (All)":
                    // The root restore empties the root nodes and leaves the label as it was, so
                    // the save then writes the label's current font and colour into those emptied
                    // nodes.
                    RestoreRootFont();
                    SaveWinClickProFont();
                    break;
            }
        }

        /// <summary>
        /// Copies the current view's default font and colour for the chosen state into the matching
        /// tile's elements and refreshes the label from them. Only the first view with the ID is
        /// used, and within it only the first tile with the name.
        /// </summary>
        private void RestoreTileFont() {
            //Get The View
            XmlNodeList nlViewNodes = g_xmlDocument.DocumentElement.GetElementsByTagName("view");
            foreach (XmlNode xnView in nlViewNodes)
            {
                //Check View Name
                if (xnView.FirstChild.InnerText == this.g_sCurrentViewID)
                {
                    XmlNode xnDefaultFont;
                    XmlNode xnDefaultFontSize;
                    XmlNode xnDefaultFontStyle;
                    XmlNode xnFontColor;
                    xnDefaultFont = null; xnDefaultFontSize = null; xnDefaultFontStyle = null; xnFontColor = null;
                    // The view defaults are read before the tiles are searched, so the view must
                    // hold all four default elements for the state.
                    if (g_sType == "static")
                    {
                        xnDefaultFont = xnView.SelectSingleNode("defaultfontfamily");
                        xnDefaultFontSize = xnView.SelectSingleNode("defaultfontsize");
                        xnDefaultFontStyle = xnView.SelectSingleNode("defaultfontstyle");
                        xnFontColor = xnView.SelectSingleNode("defaultforegroundcolor");
                    } else if (g_sType == "hover")
                    {
                        xnDefaultFont = xnView.SelectSingleNode("defaulthoverfontfamily");
                        xnDefaultFontSize = xnView.SelectSingleNode("defaulthoverfontsize");
                        xnDefaultFontStyle = xnView.SelectSingleNode("defaulthoverfontstyle");
                        xnFontColor = xnView.SelectSingleNode("defaulthoverforegroundcolor");
                    }
                    //Get Tile Nodes
                    XmlNodeList nlTileNodes = xnView.SelectNodes("tile");
                    foreach (XmlNode xnTile in nlTileNodes)
                    {
                        //Check Tile Name
                        if (xnTile.FirstChild.InnerText == this.g_sTileName)
                        {
                            //Make To The Root Font
                            XmlNode xnFont;
                            XmlNode xnFontSize;
                            XmlNode xnFontStyle;
                            XmlNode xnTileFontColor;
                            xnFont = null; xnFontSize = null; xnFontStyle = null; xnTileFontColor = null;
                            if (g_sType == "static")
                            {
                                xnFont = xnTile.SelectSingleNode("fontfamily");
                                xnFontSize = xnTile.SelectSingleNode("fontsize");
                                xnFontStyle = xnTile.SelectSingleNode("fontstyle");
                                xnTileFontColor = xnTile.SelectSingleNode("foregroundcolor");
                            }
                            else if (g_sType == "hover")
                            {
                                xnFont = xnTile.SelectSingleNode("hoverfontfamily");
                                xnFontSize = xnTile.SelectSingleNode("hoverfontsize");
                                xnFontStyle = xnTile.SelectSingleNode("hoverfontstyle");
                                xnTileFontColor = xnTile.SelectSingleNode("hoverforegroundcolor");
                            }
                            //Assign Font
                            xnFont.InnerText = xnDefaultFont.InnerText;
                            // The tile's four elements take the view default text as it is, empty
                            // text included.
                            xnFontSize.InnerText = xnDefaultFontSize.InnerText;
                            xnFontStyle.InnerText = xnDefaultFontStyle.InnerText;
                            xnTileFontColor.InnerText = xnFontColor.InnerText;
                            //Set Font
                            // An empty view default font, which GetSavedFont reads as none set,
                            // leaves the label's font, as an empty colour leaves its colour.
                            if (xnFont.InnerText.Length > 0) {
                                ExampleText_Label.Font = fh.GetFont(xnFont.InnerText, xnFontSize.InnerText, xnFontStyle.InnerText);
                            }
                            //Set Color
                            string sColor = xnTileFontColor.InnerText;
                            // The restored colour is parsed the same way as in GetSavedFont, as
                            // four A,R,G,B integers.
                            if (sColor.Length > 0) {
                                string[] arguments = sColor.Split(',');
                                this.ExampleText_Label.ForeColor = Color.FromArgb(
                                    Convert.ToInt32(arguments[0], CultureInfo.CurrentCulture),
                                    Convert.ToInt32(arguments[1], CultureInfo.CurrentCulture),
                                    Convert.ToInt32(arguments[2], CultureInfo.CurrentCulture),
                                    Convert.ToInt32(arguments[3], CultureInfo.CurrentCulture)
                                );
                            } //End Color
                            break;
                        }
                    }
                    // Stops after the first matching view, even if no tile matched inside it.
                    break;
                }
            }
        }

        /// <summary>
        /// Gathers the root default nodes for the chosen state. For the first view whose first
        /// child matches the current view ID, it copies the root default text into the nodes
        /// selected inside the loop and refreshes the preview label from them.
        /// FontRestore_Button_Click then calls SaveViewFont, which writes the label into the
        /// defaults of every matching view.
        /// </summary>
        private void RestoreViewFont()
        {
            //Set Tiles To Current Root Font
            //Get Root Nodes
            XmlNode xnRootNode = g_xmlDocument.DocumentElement;
            XmlNode xnFont = null;
            XmlNode xnFontSize = null;
            XmlNode xnFontStyle = null;
            XmlNode xnFontColor = null;
            if (g_sType == "static") {
                xnFont = xnRootNode.SelectSingleNode("defaultfontfamily");
                xnFontSize = xnRootNode.SelectSingleNode("defaultfontsize");
                xnFontStyle = xnRootNode.SelectSingleNode("defaultfontstyle");
                xnFontColor = xnRootNode.SelectSingleNode("defaultforegroundcolor");
            } else if (g_sType == "hover") {
                xnFont = xnRootNode.SelectSingleNode("defaulthoverfontfamily");
                xnFontSize = xnRootNode.SelectSingleNode("defaulthoverfontsize");
                xnFontStyle = xnRootNode.SelectSingleNode("defaulthoverfontstyle");
                xnFontColor = xnRootNode.SelectSingleNode("defaulthoverforegroundcolor");
            }
            //Get The View Node
            XmlNodeList nlViewNodes = g_xmlDocument.DocumentElement.GetElementsByTagName("view");
            foreach (XmlNode xnView in nlViewNodes)
            {
                //Check View Name
                if (xnView.FirstChild.InnerText == this.g_sCurrentViewID)
                {
                    //Make To The Root Font
                    XmlNode xnFontView;
                    XmlNode xnFontSizeView;
                    XmlNode xnFontStyleView;
                    XmlNode xnFontColorView;
                    xnFontView = null; xnFontSizeView = null; xnFontStyleView = null; xnFontColorView = null;
                    if (g_sType == "static")
                    {
                        xnFontView = xnRootNode.SelectSingleNode("defaultfontfamily");
                        xnFontSizeView = xnRootNode.SelectSingleNode("defaultfontsize");
                        xnFontStyleView = xnRootNode.SelectSingleNode("defaultfontstyle");
                        xnFontColorView = xnRootNode.SelectSingleNode("defaultforegroundcolor");
                    } else if (g_sType == "hover")
                    {
                        xnFontView = xnRootNode.SelectSingleNode("defaulthoverfontfamily");
                        xnFontSizeView = xnRootNode.SelectSingleNode("defaulthoverfontsize");
                        xnFontStyleView = xnRootNode.SelectSingleNode("defaulthoverfontstyle");
                        xnFontColorView = xnRootNode.SelectSingleNode("defaulthoverforegroundcolor");
                    }
                    //Assign Font
                    xnFontView.InnerText = xnFont.InnerText;
                    xnFontSizeView.InnerText = xnFontSize.InnerText;
                    xnFontStyleView.InnerText = xnFontStyle.InnerText;
                    xnFontColorView.InnerText = xnFontColor.InnerText;
                    //Set Font
                    // An empty root default size, which GetSavedFont reads as none set, leaves the
                    // label's font.
                    if (xnFontSizeView.InnerText.Length > 0) {
                        ExampleText_Label.Font = fh.GetFont(xnFontView.InnerText, xnFontSizeView.InnerText, xnFontStyleView.InnerText);
                    }
                    //Set Color
                    string sColor = xnFontColorView.InnerText;
                    if (sColor.Length > 0) {
                        string[] arguments = sColor.Split(',');
                        this.ExampleText_Label.ForeColor = Color.FromArgb(
                            Convert.ToInt32(arguments[0], CultureInfo.CurrentCulture),
                            Convert.ToInt32(arguments[1], CultureInfo.CurrentCulture),
                            Convert.ToInt32(arguments[2], CultureInfo.CurrentCulture),
                            Convert.ToInt32(arguments[3], CultureInfo.CurrentCulture)
                        );
                    } //End Color
                    // Only the first matching view is processed.
                    break;
                }
            }
        }

        /// <summary>
        /// Empties the four root default elements for the chosen state. The label's font is not
        /// changed here.
        /// </summary>
        private void RestoreRootFont()
        {
            //Get The Root Node
            XmlNode xnRootNode = g_xmlDocument.DocumentElement;
            XmlNode xnFont = null;
            XmlNode xnFontSize = null;
            XmlNode xnFontStyle = null;
            XmlNode xnFontColor = null;
            if (g_sType == "static")
            {
                xnFont = xnRootNode.SelectSingleNode("defaultfontfamily");
                xnFontSize = xnRootNode.SelectSingleNode("defaultfontsize");
                xnFontStyle = xnRootNode.SelectSingleNode("defaultfontstyle");
                xnFontColor = xnRootNode.SelectSingleNode("defaultforegroundcolor");
            }
            else if (g_sType == "hover")
            {
                xnFont = xnRootNode.SelectSingleNode("defaulthoverfontfamily");
                xnFontSize = xnRootNode.SelectSingleNode("defaulthoverfontsize");
                xnFontStyle = xnRootNode.SelectSingleNode("defaulthoverfontstyle");
                xnFontColor = xnRootNode.SelectSingleNode("defaulthoverforegroundcolor");
            }
            //Set Font
            xnFont.InnerText = "";
            // All four become the empty string, which the root case of GetSavedFont reads as no
            // font set, because it tests the size text.
            xnFontSize.InnerText = "";
            xnFontStyle.InnerText = "";
            xnFontColor.InnerText = "";
            //Get Color
            string sColor = xnFontColor.InnerText;
            if (sColor.Length > 0) {
                string[] arguments = sColor.Split(',');
                this.ExampleText_Label.ForeColor = Color.FromArgb(
                    Convert.ToInt32(arguments[0], CultureInfo.CurrentCulture),
                    Convert.ToInt32(arguments[1], CultureInfo.CurrentCulture),
                    Convert.ToInt32(arguments[2], CultureInfo.CurrentCulture),
                    Convert.ToInt32(arguments[3], CultureInfo.CurrentCulture)
                );
            } //End Color
        } 

        /// <summary>
        /// Each radio click sets the scope and reloads the preview. When the new scope has no
        /// stored font or colour, the label keeps what the previous scope showed, and a later
        /// Change or Restore writes that into the new scope.
        /// </summary>
        private void Tile_RadioButton_Click(object sender, System.EventArgs e) {
            g_sXmlType = "Current Tile";
            //Get Saved Font
            GetSavedFont();
        }

        /// <summary>
        /// Selects the current view's defaults as the scope.
        /// </summary>
        private void View_RadioButton_Click(object sender, System.EventArgs e) {
            g_sXmlType = "Default For Current View";
            //Get Saved Font
            GetSavedFont();
        }

        /// <summary>
        /// Selects the root defaults as the scope.
        /// </summary>
        private void WinClickPro_RadioButton_Click(object sender, System.EventArgs e) {
            g_sXmlType = "Default For WinClickPro (All)";
            //Get Saved Font
            GetSavedFont();
        }

        /// <summary>
        /// Alpha is stored as ForeColor's own alpha, "0" for the named Color.Transparent, so a
        /// colour loaded from "0,255,255,255" or "128,10,20,30" is saved with the alpha it had.
        /// </summary>
        private string GetAlphaChannel() {
            string sAlpha = string.Empty;
            //Get Alpha Channel - Transparent Check
            if (ExampleText_Label.ForeColor.Name == "Transparent")
            {
                sAlpha = "0";
            }
            else
            {
                sAlpha = ExampleText_Label.ForeColor.A.ToString(CultureInfo.InvariantCulture);
            }
            // The returned text, from "0" to "255", becomes the first field of the saved "A,R,G,B"
            // string, which GetSavedFont passes as the alpha argument.
            return sAlpha;
        }
	}
}
