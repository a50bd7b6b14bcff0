/*
 * Creates attributes and elements owned by the given document. Callers must still append them,
 * because CreateAttribute and CreateElement add nothing to the tree.
 */
using System.Xml;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Builds the elements and attributes of the compare report.
    /// </summary>
    public class XmlUtility
    {
        public static XmlAttribute CreateXmlAttribute(XmlDocument document, string name, string value)
        {
            XmlAttribute attribute = document.CreateAttribute(name);
            attribute.Value = value;
            return attribute;
        }

        public static XmlNode CreateXmlNode(XmlDocument document, string name)
        {
            return document.CreateElement(name);
        }

        public static XmlNode CreateXmlNode(XmlDocument document, string name, string innerText)
        {
            XmlNode node = document.CreateElement(name);
            // InnerText stores the value as text, escaping markup characters instead of parsing
            // them as XML.
            node.InnerText = innerText;
            return node;
        }
    }
}
