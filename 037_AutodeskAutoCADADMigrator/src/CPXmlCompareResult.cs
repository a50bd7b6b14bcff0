/*
 * Collects the differences CPXmlCompare finds between two XML files and writes them as one
 * XmlCompareRoot element; IsSame is true while the list is empty, which is also the case when
 * Compare stopped at matching checksums.
 */
using System.Collections.Generic;
using System.Xml;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 XML settings files results: each difference with its path and both values.
    /// </summary>
    public class CPXmlCompareResult : ICompareResult
    {
        private string m_baseLocation;
        private string m_refLocation;
        /// <summary>
        /// Used only for the report's Type attribute, which is written as the enum name.
        /// </summary>
        private CPXmlCompare.XmlType m_xmlType;

        /// <summary>
        /// Each entry is { path, base value, reference value }.
        /// </summary>
        internal List<string[]> m_differences = new List<string[]>();

        public CPXmlCompareResult(string baseXml, string refXml, CPXmlCompare.XmlType xmlType)
        {
            m_baseLocation = baseXml;
            m_refLocation = refXml;
            m_xmlType = xmlType;
        }

        /// <summary>
        /// An empty string stands for the side that lacks the attribute or element, so in the
        /// report a missing value and an empty one look alike.
        /// </summary>
        internal void AddDifference(string path, string baseValue, string refValue)
        {
            m_differences.Add(new string[] { path, baseValue, refValue });
        }

        #region ICompareResult 成员

        public bool IsSame()
        {
            return m_differences.Count == 0;
        }

        public XmlNode[] DumpXmlNodes(XmlDocument document)
        {
            XmlNode root = XmlUtility.CreateXmlNode(document, "XmlCompareRoot");
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "Type", m_xmlType.ToString()));
            // Paths are written lowercased, as they were passed to the constructor.
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "BaseFile", m_baseLocation.ToLower()));
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "ReferenceFile", m_refLocation.ToLower()));
            if (IsSame())
            {
                root.AppendChild(XmlUtility.CreateXmlNode(document, "Result", "Same!"));
            }
            foreach (string[] difference in m_differences)
            {
                // Each difference becomes a DifferentNode with its path as an attribute and the
                // two values as BaseValue and ModifiedValue children, in the order the differences
                // were found.
                XmlNode node = XmlUtility.CreateXmlNode(document, "DifferentNode");
                node.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "Path", difference[0]));
                node.AppendChild(XmlUtility.CreateXmlNode(document, "BaseValue", difference[1]));
                node.AppendChild(XmlUtility.CreateXmlNode(document, "ModifiedValue", difference[2]));
                root.AppendChild(node);
            }
            return new XmlNode[] { root };
        }

        #endregion
    }
}
