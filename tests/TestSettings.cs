using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace BraviTix.Tools.Tests
{
    /// <summary>
    /// Writes a settings file into a new working folder, and drives the window and its modal
    /// dialogs as a user would.
    /// </summary>
    static class TestSettings
    {
        static readonly string[] DEFAULT_NAMES = { "backgroundcolor", "hoverbackgroundcolor", "backgroundimage", "hoverbackgroundimage", "fontfamily", "fontsize", "fontstyle", "foregroundcolor", "hoverfontfamily", "hoverfontsize", "hoverfontstyle", "hoverforegroundcolor" };

        /// <summary>
        /// The twelve look elements, each given by the value at its index; a missing value is
        /// empty. Default elements take the "default" prefix.
        /// </summary>
        public static string Look(string sPrefix, params string[] sValues)
        {
            StringBuilder sbXml = new StringBuilder();
            for (int i = 0; i < DEFAULT_NAMES.Length; i++)
            {
                string sName = sPrefix + DEFAULT_NAMES[i];
                sbXml.Append("<" + sName + ">" + (i < sValues.Length ? sValues[i] : "") + "</" + sName + ">");
            }
            return sbXml.ToString();
        }

        public static string Tile(string sName, string sLook, string sActions)
        {
            return "<tile><name>" + sName + "</name>" + sLook + sActions + "</tile>";
        }

        public static string Action(string sType, string sTimeOut, params string[] sArgs)
        {
            return "<action><type>" + sType + "</type><timeout>" + sTimeOut + "</timeout>" + string.Concat(sArgs.Select(s => "<arg>" + s + "</arg>")) + "</action>";
        }

        /// <summary>
        /// Each view's defaults are the root's with its own background colour.
        /// </summary>
        public static string View(string sId, string sBackgroundColor, params string[] sTiles)
        {
            return "<view><id>" + sId + "</id>" + Look("default", sBackgroundColor, "255,9,9,9", "", "", "DejaVu Serif", "12", "Italic", "255,1,2,3", "DejaVu Sans", "9", "Bold", "255,4,5,6") + string.Concat(sTiles) + "</view>";
        }

        /// <summary>
        /// Writes WinClickPro.xml into a new folder and makes it the working folder.
        /// </summary>
        public static void Write(params string[] sViews)
        {
            string sFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(sFolder);
            Directory.SetCurrentDirectory(sFolder);
            File.WriteAllText("WinClickPro.xml", "<winclickpro>" + Look("default", "255,10,20,30", "255,40,50,60", "[default]", "", "DejaVu Sans Mono", "14", "Bold, Italic", "255,7,8,9", "DejaVu Serif", "11", "Underline", "255,70,80,90") + string.Concat(sViews) + "</winclickpro>");
        }

        public static WinClickPro Open()
        {
            WinClickPro oWindow = new WinClickPro();
            oWindow.Show();
            Application.DoEvents();
            return oWindow;
        }

        public static Control Tiles(WinClickPro oWindow)
        {
            return oWindow.Controls["Tiles_FlowLayoutPanel"];
        }

        /// <summary>
        /// Calls a control's protected On… method, as the window's message loop would.
        /// </summary>
        public static void Raise(Control oControl, string sMethod, EventArgs e)
        {
            oControl.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null).Invoke(oControl, new object[] { e });
        }

        /// <summary>
        /// Opens the tile's menu and chooses the item; oDrive acts on the modal dialog it opens.
        /// </summary>
        public static void ChooseFromMenu(Control oTile, string sItem, Action<Form> oDrive)
        {
            // A fault inside the dialog closes it and is thrown here, so no box is left waiting.
            Exception oFault = null;
            if (oDrive != null)
            {
                Timer oTimer = new Timer();
                oTimer.Interval = 50;
                oTimer.Tick += delegate
                {
                    Form oDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (oDialog != null)
                    {
                        oTimer.Dispose();
                        try
                        {
                            oDrive(oDialog);
                        }
                        catch (Exception e)
                        {
                            oFault = e;
                            oDialog.Close();
                        }
                    }
                };
                oTimer.Start();
            }
            // A right click reaches the tile as WM_CONTEXTMENU, at a screen point.
            Point oPoint = oTile.PointToScreen(new Point(5, 5));
            Message oMessage = Message.Create(oTile.Handle, 0x7B, oTile.Handle, (IntPtr)(oPoint.X | (oPoint.Y << 16)));
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oTile, new object[] { oMessage });
            oTile.ContextMenuStrip.Items[sItem].PerformClick();
            if (oFault != null)
            {
                throw oFault;
            }
        }

        /// <summary>
        /// The text of the first element that the XPath names in the file on disk.
        /// </summary>
        public static string Saved(string sXPath)
        {
            XmlDocument xmlSaved = new XmlDocument();
            xmlSaved.Load("WinClickPro.xml");
            return xmlSaved.SelectSingleNode(sXPath).InnerText;
        }

        /// <summary>
        /// Empties the elements that the XPaths name in the file on disk, as a file edited by hand
        /// may leave them.
        /// </summary>
        public static void Empty(params string[] sXPaths)
        {
            XmlDocument xmlSaved = new XmlDocument();
            xmlSaved.Load("WinClickPro.xml");
            foreach (string sXPath in sXPaths)
            {
                xmlSaved.SelectSingleNode(sXPath).InnerText = "";
            }
            xmlSaved.Save("WinClickPro.xml");
        }

        public static void Click(Form oDialog, string sButton)
        {
            Control oButton = oDialog.Controls.Find(sButton, true)[0];
            if (oButton is Button)
            {
                ((Button)oButton).PerformClick();
            }
            else
            {
                Raise(oButton, "OnClick", EventArgs.Empty);
            }
        }
    }
}
