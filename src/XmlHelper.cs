/*
 * Looks up a tile element in a settings XML document. The helper keeps the document given at
 * construction, and GetTileNode scans every view element, picks views whose first child's text
 * equals the view id, and returns the first tile there whose first child's text equals the tile
 * name.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace BraviTix.Tools
{
  class XmlHelper
  {
    private XmlDocument g_xmlDocument;

    public XmlHelper(ref XmlDocument xmlSavedSettings)
    {
      g_xmlDocument = xmlSavedSettings;
    }

    public XmlNode GetTileNode(string sTileName, string sCurrentViewId)
    {
      XmlNodeList oXmlViewNodes = g_xmlDocument.DocumentElement.GetElementsByTagName("view");

      foreach (XmlNode oXmlViewNode in oXmlViewNodes)
      {
        if (oXmlViewNode.FirstChild.InnerText == sCurrentViewId)
        {
          foreach (XmlNode child in oXmlViewNode)
          {
            // A child with an empty name is treated as fatal: a message is shown and the process
            // exits with code 0.
            if (child == null || child.Name.Length == 0)
            {
              MessageBox.Show("Fatal error occured while reading WinClickPro.xml (" + child.Name + ")");
              Environment.Exit(0);
            }

            if (child.Name == "tile")
            {
              if (child.FirstChild.InnerText == sTileName)
              {
                return child;
              }
            }
          }
        }
      }

      // Reached when no view matches the id or no matching view holds a tile with that name.
      return null;
    }
  }
}
