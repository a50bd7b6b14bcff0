/*
 * Result of an ordered list comparison, holding either a count mismatch or a set of per-position
 * difference results. IsSame is true only when the counts are equal and there are no differences.
 * DumpXmlNodes writes nothing for a match. Otherwise it writes one ListCompareDifference element
 * with a CountDifferent block or a ModifiedItems block holding the nested nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;


namespace Autodesk.AutoCAD.ADMigrator
{
    public class ListObjectsCompareResult: ICompareResult
    {
        /// <summary>
        /// ListObjectsCompare sets this together with both counts, and the counts are taken after
        /// ignored entries were filtered out.
        /// </summary>
        internal bool m_CountDifferent = false;
        private ListProperty m_baseArray;
        private ListProperty m_refArray;
        internal int m_baseCount = 0;
        internal int m_refCount = 0;
        /// <summary>
        /// Only the results of non-matching pairs are stored, one for each differing position.
        /// </summary>
        internal List<ICompareResult> m_differences = new List<ICompareResult>();

        public ListObjectsCompareResult(ListProperty baseArray, ListProperty refArray)
        {
            m_baseArray = baseArray;
            m_refArray = refArray;
            
        }

        public bool IsSame()
        {
            if (m_CountDifferent)
            {
                return false;
            }
            return m_differences.Count == 0;        
        }

        public System.Xml.XmlNode[] DumpXmlNodes(System.Xml.XmlDocument document)
        {
            if (IsSame())
            {
                return (new XmlNode[0]);
            }
            XmlNode root = XmlUtility.CreateXmlNode(document, "ListCompareDifference");
            // A null base object gives an empty Type attribute, and Name comes from the base
            // wrapper.
            string typeString = m_baseArray.TheObject == null ? "" : m_baseArray.TheObject.GetType().Name;
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "Type", typeString));
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "Name", m_baseArray.Name));
            if (m_CountDifferent)
            {
                XmlNode countDifferetNode = XmlUtility.CreateXmlNode(document, "CountDifferent");
                countDifferetNode.AppendChild(XmlUtility.CreateXmlNode(document, "BaseCount", m_baseCount.ToString()));
                countDifferetNode.AppendChild(XmlUtility.CreateXmlNode(document, "ModifiedCount", m_refCount.ToString()));
                root.AppendChild(countDifferetNode);
            }

            if (m_differences.Count > 0)
            {
                XmlNode modifiedObjectsnode = XmlUtility.CreateXmlNode(document, "ModifiedItems");
                // The container is attached before it is filled, and its children follow the order
                // of m_differences.
                root.AppendChild(modifiedObjectsnode);
                foreach (ICompareResult result in m_differences)
                {
                    foreach ( XmlNode node in result.DumpXmlNodes(document))
                    {
                        modifiedObjectsnode.AppendChild(node);
                    }
                }
            }


            return new XmlNode[] { root };
        }
    }
}
