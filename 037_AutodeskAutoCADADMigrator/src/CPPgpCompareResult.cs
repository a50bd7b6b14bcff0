/*
 * Holds the outcome of comparing two command alias files and writes it as XML:
 * CPPgpCompare.Compare fills the three lists directly, IsSame is true only while all of them are
 * empty, and DumpXmlNodes builds a single PgpCompareRoot element from them.
 */
using System.Collections.Generic;
using System.Xml;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 .pgp files results: the aliases whose command differs, and those only one side defines.
    /// </summary>
    public class CPPgpCompareResult : ICompareResult
    {
        private string m_baseLocation;
        private string m_refLocation;

        /// <summary>
        /// Each entry is { alias, base command, reference command }.
        /// </summary>
        internal List<string[]> m_differentAliases = new List<string[]>();
        /// <summary>
        /// Each entry is "alias,command" for an alias that only the base file defines;
        /// m_addedAliases holds the same form for aliases that only the reference defines.
        /// </summary>
        internal List<string> m_removedAliases = new List<string>();
        internal List<string> m_addedAliases = new List<string>();

        public CPPgpCompareResult(string basePgp, string refPgp)
        {
            m_baseLocation = basePgp;
            m_refLocation = refPgp;
        }

        #region ICompareResult 成员

        public bool IsSame()
        {
            return m_differentAliases.Count == 0 && m_removedAliases.Count == 0 && m_addedAliases.Count == 0;
        }

        public XmlNode[] DumpXmlNodes(XmlDocument document)
        {
            XmlNode root = XmlUtility.CreateXmlNode(document, "PgpCompareRoot");
            // The file paths are written lowercased, as they were given to the constructor.
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "BaseFile", m_baseLocation.ToLower()));
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "ReferenceFile", m_refLocation.ToLower()));
            // Result Same! is written only when no list has an entry.
            if (IsSame())
            {
                root.AppendChild(XmlUtility.CreateXmlNode(document, "Result", "Same!"));
            }
            foreach (string[] alias in m_differentAliases)
            {
                // Example: base "LN,*LINE" against reference "LN,*PLINE" gives the entry {LN,
                // *LINE, *PLINE}, written as DifferentAlias Name="LN" with BaseValue *LINE and
                // ModifiedValue *PLINE.
                XmlNode node = XmlUtility.CreateXmlNode(document, "DifferentAlias");
                node.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "Name", alias[0]));
                node.AppendChild(XmlUtility.CreateXmlNode(document, "BaseValue", alias[1]));
                node.AppendChild(XmlUtility.CreateXmlNode(document, "ModifiedValue", alias[2]));
                root.AppendChild(node);
            }
            // Removed and added aliases follow the differing ones, each as its "alias,command"
            // text.
            foreach (string alias in m_removedAliases)
                root.AppendChild(XmlUtility.CreateXmlNode(document, "RemovedAlias", alias));
            foreach (string alias in m_addedAliases)
                root.AppendChild(XmlUtility.CreateXmlNode(document, "AddedAlias", alias));
            return new XmlNode[] { root };
        }

        #endregion
    }
}
