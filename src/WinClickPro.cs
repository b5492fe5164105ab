using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace BraviTix.Tools
{
    /// <summary>
    /// The main window. Shows one control per tile of the current view of WinClickPro.xml, which
    /// is read from and written to the working folder. The one XmlDocument loaded here is handed
    /// by ref to every dialog, and the dialogs edit it at once.
    /// </summary>
    public class WinClickPro : Form
    {
        /// <summary>
        /// Relative, so it resolves against the working folder, as ActionHandler's AutoIt paths do.
        /// </summary>
        private const string SETTINGS_FILE = "WinClickPro.xml";
        private XmlDocument g_xmlDocument = new XmlDocument();
        /// <summary>
        /// The text of the current view's first child. It starts as the first view's.
        /// </summary>
        private string g_sCurrentViewID = string.Empty;
        /// <summary>
        /// The tile whose menu was opened last; the menu's items act on it.
        /// </summary>
        private Control g_oMenuTile;
        /// <summary>
        /// Set by Resize on a tile's menu; null until then.
        /// </summary>
        private ResizingControls g_oResizingControls;
        private FontHelper g_oFontHelper = new FontHelper();

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel Tiles_FlowLayoutPanel;
        private ContextMenuStrip Tile_ContextMenuStrip;
        private ToolStripMenuItem BackgroundColor_MenuItem;
        private ToolStripMenuItem HoverBackgroundColor_MenuItem;
        private ToolStripMenuItem BackgroundImage_MenuItem;
        private ToolStripMenuItem HoverBackgroundImage_MenuItem;
        private ToolStripMenuItem Font_MenuItem;
        private ToolStripMenuItem HoverFont_MenuItem;
        private ToolStripMenuItem Rename_MenuItem;
        private ToolStripMenuItem Resize_MenuItem;
        private ContextMenuStrip Views_ContextMenuStrip;

        public WinClickPro()
        {
            InitializeComponent();
            LoadSettings();
            // The first view is shown at start; a view is named by its first child.
            g_sCurrentViewID = g_xmlDocument.DocumentElement.SelectSingleNode("view").FirstChild.InnerText;
            ShowTiles();
        }

        /// <summary>
        /// Reads the settings file again, dropping every edit that was not written.
        /// </summary>
        private void LoadSettings()
        {
            g_xmlDocument.Load(SETTINGS_FILE);
        }

        private void SaveSettings()
        {
            g_xmlDocument.Save(SETTINGS_FILE);
        }

        /// <summary>
        /// Fills the tile area with the current view's tiles, in document order, and the view menu
        /// with every view's ID.
        /// </summary>
        private void ShowTiles()
        {
            while (Tiles_FlowLayoutPanel.Controls.Count > 0)
            {
                Tiles_FlowLayoutPanel.Controls[0].Dispose();
            }
            Views_ContextMenuStrip.Items.Clear();

            foreach (XmlNode xnView in g_xmlDocument.DocumentElement.GetElementsByTagName("view"))
            {
                Views_ContextMenuStrip.Items.Add(xnView.FirstChild.InnerText, null, new EventHandler(View_MenuItem_Click));

                if (xnView.FirstChild.InnerText != g_sCurrentViewID)
                {
                    continue;
                }
                foreach (XmlNode xnTile in xnView.SelectNodes("tile"))
                {
                    Label oTile = new Label();
                    oTile.BackgroundImageLayout = ImageLayout.Stretch;
                    oTile.BorderStyle = BorderStyle.FixedSingle;
                    oTile.ContextMenuStrip = Tile_ContextMenuStrip;
                    oTile.Margin = new Padding(8);
                    oTile.Size = new Size(140, 80);
                    oTile.Tag = xnTile;
                    // The name is the tile's first child, as XmlHelper and the dialogs find it.
                    oTile.Text = xnTile.FirstChild.InnerText;
                    oTile.TextAlign = ContentAlignment.MiddleCenter;
                    ApplyTileLook(oTile, "");
                    oTile.MouseClick += new MouseEventHandler(Tile_MouseClick);
                    oTile.MouseEnter += new EventHandler(Tile_MouseEnter);
                    oTile.MouseLeave += new EventHandler(Tile_MouseLeave);
                    Tiles_FlowLayoutPanel.Controls.Add(oTile);
                }
            }
        }

        /// <summary>
        /// Sets the control's look from the tile's static elements (sPrefix "") or hover elements
        /// (sPrefix "hover"). An empty value leaves that part of the look as it is.
        /// </summary>
        private void ApplyTileLook(Control oTile, string sPrefix)
        {
            XmlNode xnTile = (XmlNode)oTile.Tag;

            string sBackgroundColor = xnTile.SelectSingleNode(sPrefix + "backgroundcolor").InnerText;
            if (sBackgroundColor.Length > 0)
            {
                oTile.BackColor = GetColor(sBackgroundColor);
            }
            // A path, "[default]" or empty, mapped as the background image dialog maps them.
            string sBackgroundImage = xnTile.SelectSingleNode(sPrefix + "backgroundimage").InnerText;
            if (sBackgroundImage.Length > 0)
            {
                oTile.BackgroundImage = BackgroundImageDialog.GetTileImage(sBackgroundImage);
            }
            string sFontFamily = xnTile.SelectSingleNode(sPrefix + "fontfamily").InnerText;
            if (sFontFamily.Length > 0)
            {
                // GetFont gives null for a style it does not know; the font then stays.
                Font oFont = g_oFontHelper.GetFont(sFontFamily, xnTile.SelectSingleNode(sPrefix + "fontsize").InnerText, xnTile.SelectSingleNode(sPrefix + "fontstyle").InnerText);
                if (oFont != null)
                {
                    oTile.Font = oFont;
                }
            }
            string sForegroundColor = xnTile.SelectSingleNode(sPrefix + "foregroundcolor").InnerText;
            if (sForegroundColor.Length > 0)
            {
                oTile.ForeColor = GetColor(sForegroundColor);
            }
        }

        /// <summary>
        /// Colours are stored as "A,R,G,B", the Color.FromArgb argument order.
        /// </summary>
        private static Color GetColor(string sColor)
        {
            string[] sArray = sColor.Split(',');
            return Color.FromArgb(Convert.ToInt32(sArray[0], CultureInfo.CurrentCulture), Convert.ToInt32(sArray[1], CultureInfo.CurrentCulture), Convert.ToInt32(sArray[2], CultureInfo.CurrentCulture), Convert.ToInt32(sArray[3], CultureInfo.CurrentCulture));
        }

        private void Tile_MouseEnter(object sender, EventArgs e)
        {
            ApplyTileLook((Control)sender, "hover");
        }

        private void Tile_MouseLeave(object sender, EventArgs e)
        {
            // Back to the look the control had before the static elements were applied, so that
            // a part the static elements leave empty does not keep the hover look.
            Control oTile = (Control)sender;
            oTile.ResetBackColor();
            oTile.BackgroundImage = null;
            oTile.ResetFont();
            oTile.ResetForeColor();
            ApplyTileLook(oTile, "");
        }

        /// <summary>
        /// A left click runs the tile's actions in document order.
        /// </summary>
        private void Tile_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // The three lists are read in parallel by index: the types, the timeouts, and for
            // each action an ArrayList of its arguments.
            ArrayList listActionType = new ArrayList();
            ArrayList listActionTimeOut = new ArrayList();
            ArrayList listActionArgsList = new ArrayList();
            foreach (XmlNode xnAction in ((XmlNode)((Control)sender).Tag).SelectNodes("action"))
            {
                listActionType.Add(xnAction.SelectSingleNode("type").InnerText);
                listActionTimeOut.Add(xnAction.SelectSingleNode("timeout").InnerText);
                ArrayList listActionArgs = new ArrayList();
                foreach (XmlNode xnArg in xnAction.SelectNodes("arg"))
                {
                    listActionArgs.Add(xnArg.InnerText);
                }
                listActionArgsList.Add(listActionArgs);
            }

            ActionHandler actionHandler = new ActionHandler(listActionType, listActionTimeOut, listActionArgsList);
            actionHandler.PerformActions();
        }

        private void Tile_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            g_oMenuTile = Tile_ContextMenuStrip.SourceControl;
        }

        /// <summary>
        /// The dialogs edit the document at once and their Save only closes them with OK. So OK
        /// writes the document to the file, and any other close reads the file again, dropping
        /// the edits.
        /// </summary>
        private void ShowTileDialog(Form oDialog)
        {
            if (oDialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveSettings();
            }
            else
            {
                LoadSettings();
            }
            oDialog.Dispose();
            ShowTiles();
        }

        private void BackgroundColor_MenuItem_Click(object sender, EventArgs e)
        {
            ShowTileDialog(new BackgroundColorDialog(g_oMenuTile.Text, ref g_xmlDocument, g_sCurrentViewID, "static"));
        }

        private void HoverBackgroundColor_MenuItem_Click(object sender, EventArgs e)
        {
            ShowTileDialog(new BackgroundColorDialog(g_oMenuTile.Text, ref g_xmlDocument, g_sCurrentViewID, "hover"));
        }

        private void BackgroundImage_MenuItem_Click(object sender, EventArgs e)
        {
            ShowTileDialog(new BackgroundImageDialog(g_oMenuTile.Text, ref g_xmlDocument, g_sCurrentViewID, "static"));
        }

        private void HoverBackgroundImage_MenuItem_Click(object sender, EventArgs e)
        {
            ShowTileDialog(new BackgroundImageDialog(g_oMenuTile.Text, ref g_xmlDocument, g_sCurrentViewID, "hover"));
        }

        private void Font_MenuItem_Click(object sender, EventArgs e)
        {
            ShowTileDialog(new FontDialog2(g_oMenuTile.Text, ref g_xmlDocument, g_sCurrentViewID, "static"));
        }

        private void HoverFont_MenuItem_Click(object sender, EventArgs e)
        {
            ShowTileDialog(new FontDialog2(g_oMenuTile.Text, ref g_xmlDocument, g_sCurrentViewID, "hover"));
        }

        /// <summary>
        /// OK, or Enter in the box, renames the tile and writes the file; Cancel changes nothing.
        /// </summary>
        private void Rename_MenuItem_Click(object sender, EventArgs e)
        {
            GetInputDialog oInputDialog = new GetInputDialog();
            oInputDialog.GetInputDialogLabel.Text = "Name:";
            oInputDialog.TextBox_Input.Text = g_oMenuTile.Text;
            if (oInputDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The tile's name is its first child.
                ((XmlNode)g_oMenuTile.Tag).FirstChild.InnerText = oInputDialog.TextBox_Input.Text;
                SaveSettings();
                ShowTiles();
            }
            oInputDialog.Dispose();
        }

        /// <summary>
        /// Dragging with the left button in the tile area then sizes the tile until the button is
        /// released. The size is not stored: the file has no place for it.
        /// </summary>
        private void Resize_MenuItem_Click(object sender, EventArgs e)
        {
            g_oResizingControls = new ResizingControls(g_oMenuTile);
            g_oResizingControls.GrabControl();
        }

        private void Tiles_FlowLayoutPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (g_oResizingControls != null)
            {
                g_oResizingControls.ResizeControl(sender, e);
            }
        }

        private void Tiles_FlowLayoutPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (g_oResizingControls != null)
            {
                g_oResizingControls.ReleaseControl(sender, e);
            }
        }

        /// <summary>
        /// Makes the chosen view the current one; the dialogs then act on it.
        /// </summary>
        private void View_MenuItem_Click(object sender, EventArgs e)
        {
            g_sCurrentViewID = ((ToolStripItem)sender).Text;
            ShowTiles();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Tiles_FlowLayoutPanel = new FlowLayoutPanel();
            this.Tile_ContextMenuStrip = new ContextMenuStrip(this.components);
            this.BackgroundColor_MenuItem = new ToolStripMenuItem();
            this.HoverBackgroundColor_MenuItem = new ToolStripMenuItem();
            this.BackgroundImage_MenuItem = new ToolStripMenuItem();
            this.HoverBackgroundImage_MenuItem = new ToolStripMenuItem();
            this.Font_MenuItem = new ToolStripMenuItem();
            this.HoverFont_MenuItem = new ToolStripMenuItem();
            this.Rename_MenuItem = new ToolStripMenuItem();
            this.Resize_MenuItem = new ToolStripMenuItem();
            this.Views_ContextMenuStrip = new ContextMenuStrip(this.components);
            this.Tile_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tiles_FlowLayoutPanel
            // 
            this.Tiles_FlowLayoutPanel.AutoScroll = true;
            this.Tiles_FlowLayoutPanel.ContextMenuStrip = this.Views_ContextMenuStrip;
            this.Tiles_FlowLayoutPanel.Dock = DockStyle.Fill;
            this.Tiles_FlowLayoutPanel.Location = new Point(0, 0);
            this.Tiles_FlowLayoutPanel.Name = "Tiles_FlowLayoutPanel";
            this.Tiles_FlowLayoutPanel.Padding = new Padding(8);
            this.Tiles_FlowLayoutPanel.Size = new Size(496, 296);
            this.Tiles_FlowLayoutPanel.TabIndex = 0;
            this.Tiles_FlowLayoutPanel.MouseMove += new MouseEventHandler(this.Tiles_FlowLayoutPanel_MouseMove);
            this.Tiles_FlowLayoutPanel.MouseUp += new MouseEventHandler(this.Tiles_FlowLayoutPanel_MouseUp);
            // 
            // Tile_ContextMenuStrip
            // 
            this.Tile_ContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.BackgroundColor_MenuItem,
            this.HoverBackgroundColor_MenuItem,
            this.BackgroundImage_MenuItem,
            this.HoverBackgroundImage_MenuItem,
            this.Font_MenuItem,
            this.HoverFont_MenuItem,
            this.Rename_MenuItem,
            this.Resize_MenuItem});
            this.Tile_ContextMenuStrip.Name = "Tile_ContextMenuStrip";
            this.Tile_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.Tile_ContextMenuStrip_Opening);
            // 
            // BackgroundColor_MenuItem
            // 
            this.BackgroundColor_MenuItem.Name = "BackgroundColor_MenuItem";
            this.BackgroundColor_MenuItem.Text = "Background Color";
            this.BackgroundColor_MenuItem.Click += new EventHandler(this.BackgroundColor_MenuItem_Click);
            // 
            // HoverBackgroundColor_MenuItem
            // 
            this.HoverBackgroundColor_MenuItem.Name = "HoverBackgroundColor_MenuItem";
            this.HoverBackgroundColor_MenuItem.Text = "Hover Background Color";
            this.HoverBackgroundColor_MenuItem.Click += new EventHandler(this.HoverBackgroundColor_MenuItem_Click);
            // 
            // BackgroundImage_MenuItem
            // 
            this.BackgroundImage_MenuItem.Name = "BackgroundImage_MenuItem";
            this.BackgroundImage_MenuItem.Text = "Background Image";
            this.BackgroundImage_MenuItem.Click += new EventHandler(this.BackgroundImage_MenuItem_Click);
            // 
            // HoverBackgroundImage_MenuItem
            // 
            this.HoverBackgroundImage_MenuItem.Name = "HoverBackgroundImage_MenuItem";
            this.HoverBackgroundImage_MenuItem.Text = "Hover Background Image";
            this.HoverBackgroundImage_MenuItem.Click += new EventHandler(this.HoverBackgroundImage_MenuItem_Click);
            // 
            // Font_MenuItem
            // 
            this.Font_MenuItem.Name = "Font_MenuItem";
            this.Font_MenuItem.Text = "Font";
            this.Font_MenuItem.Click += new EventHandler(this.Font_MenuItem_Click);
            // 
            // HoverFont_MenuItem
            // 
            this.HoverFont_MenuItem.Name = "HoverFont_MenuItem";
            this.HoverFont_MenuItem.Text = "Hover Font";
            this.HoverFont_MenuItem.Click += new EventHandler(this.HoverFont_MenuItem_Click);
            // 
            // Rename_MenuItem
            // 
            this.Rename_MenuItem.Name = "Rename_MenuItem";
            this.Rename_MenuItem.Text = "Rename";
            this.Rename_MenuItem.Click += new EventHandler(this.Rename_MenuItem_Click);
            // 
            // Resize_MenuItem
            // 
            this.Resize_MenuItem.Name = "Resize_MenuItem";
            this.Resize_MenuItem.Text = "Resize";
            this.Resize_MenuItem.Click += new EventHandler(this.Resize_MenuItem_Click);
            // 
            // Views_ContextMenuStrip
            // 
            this.Views_ContextMenuStrip.Name = "Views_ContextMenuStrip";
            // 
            // WinClickPro
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(496, 296);
            this.Controls.Add(this.Tiles_FlowLayoutPanel);
            this.Name = "WinClickPro";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WinClickPro";
            this.Tile_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
