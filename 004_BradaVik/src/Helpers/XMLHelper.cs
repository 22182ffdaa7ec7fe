/*
 * Reads or overwrites the text of the first element with a given tag name in an XML file, loading
 * the whole document on each call; when the file does not exist, both methods do nothing to it.
 */
using System.IO;
using System.Xml;

namespace BradaVik.Helpers
{
    public static class XmlHelper
    {
        public static void UpdateXML(string xmlPath, string elementTagName, string elementValue)
        {
            if (File.Exists(xmlPath))
            {
                XmlDocument xmldoc = new XmlDocument();
                // A null resolver keeps the loader from fetching external resources such as DTDs
                // while parsing.
                xmldoc.XmlResolver = null;
                xmldoc.Load(xmlPath);

                XmlElement root = xmldoc.DocumentElement;
                foreach (XmlNode xn in xmldoc.GetElementsByTagName(elementTagName))
                {
                    xn.InnerText = elementValue;
                    // Only the first match in document order is changed; if nothing matches, the
                    // document is still saved back as loaded.
                    break;
                }
                xmldoc.Save(xmlPath);
            }
        }
        public static void ReadXML(string xmlPath, string elementTagName, out string elementValue)
        {
            elementValue = string.Empty;
            if (File.Exists(xmlPath))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(xmlPath);

                XmlElement root = xmldoc.DocumentElement;
                foreach (XmlNode xn in xmldoc.GetElementsByTagName(elementTagName))
                {
                    // The break keeps the first match, so later elements with the same tag are
                    // ignored.
                    elementValue = xn.InnerText;
                    break;
                }
            }
        }
    }
}
