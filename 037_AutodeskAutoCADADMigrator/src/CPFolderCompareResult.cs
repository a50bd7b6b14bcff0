/*
 * Holds the outcome of a folder comparison and writes it as XML. CompareChecksums sorts each
 * relative file name from the two checksum maps into a list, IsSame reports whether all three
 * lists are empty, and DumpXmlNodes turns the lists into one root element. The root element and
 * attribute names come from the constructor: the public one supplies the folder-comparison names,
 * and the protected one lets a derived class choose its own.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 folders results: the relative names of the files that differ, that the reference
    /// misses and that the reference adds.
    /// </summary>
    public class CPFolderCompareResult : ICompareResult
    {
        private string m_baseLocation;
        private string m_refLocation;
        private string m_rootName;
        private string m_baseAttribute;
        private string m_refAttribute;

        internal List<string> m_differentFiles = new List<string>();
        internal List<string> m_missingFiles = new List<string>();
        internal List<string> m_addedFiles = new List<string>();

        public CPFolderCompareResult(string baseFolder, string refFolder)
            : this(baseFolder, refFolder, "FolderCompareRoot", "BaseFolder", "ReferenceFolder")
        {
        }

        protected CPFolderCompareResult(string baseLocation, string refLocation, string rootName, string baseAttribute, string refAttribute)
        {
            m_baseLocation = baseLocation;
            m_refLocation = refLocation;
            m_rootName = rootName;
            m_baseAttribute = baseAttribute;
            m_refAttribute = refAttribute;
        }

        /// <summary>
        /// Fills the three lists from the relative name to checksum maps of both sides, in name order.
        /// </summary>
        internal void CompareChecksums(Dictionary<string, string> baseChecksums, Dictionary<string, string> refChecksums)
        {
            // Example: base {a.txt: X, b.txt: Y} and reference {b.txt: Z, c.txt: W} give missing
            // a.txt, different b.txt (Y != Z, an ordinal comparison of the checksum strings) and,
            // from the second loop, added c.txt.
            List<string> baseNames = new List<string>(baseChecksums.Keys);
            // Sorting fixes the order of the report, which the dictionary's own enumeration order
            // does not promise.
            baseNames.Sort(StringComparer.OrdinalIgnoreCase);
            foreach (string name in baseNames)
            {
                string refChecksum;
                if (!refChecksums.TryGetValue(name, out refChecksum))
                    m_missingFiles.Add(name);
                else if (refChecksum != baseChecksums[name])
                    m_differentFiles.Add(name);
            }
            List<string> refNames = new List<string>(refChecksums.Keys);
            refNames.Sort(StringComparer.OrdinalIgnoreCase);
            foreach (string name in refNames)
            {
                // The lookup uses baseChecksums' own comparer, which ignores case for maps built
                // by CPFolderCompare.
                if (!baseChecksums.ContainsKey(name))
                    m_addedFiles.Add(name);
            }
        }

        #region ICompareResult 成员

        public bool IsSame()
        {
            return m_differentFiles.Count == 0 && m_missingFiles.Count == 0 && m_addedFiles.Count == 0;
        }

        public XmlNode[] DumpXmlNodes(XmlDocument document)
        {
            XmlNode root = XmlUtility.CreateXmlNode(document, m_rootName);
            // Both locations are written lowercased, as they were given to the constructor and not
            // resolved to full paths.
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, m_baseAttribute, m_baseLocation.ToLower()));
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, m_refAttribute, m_refLocation.ToLower()));
            if (IsSame())
            {
                // The Same! marker appears only when every list is empty; otherwise the entries
                // follow in the order different, missing, added.
                root.AppendChild(XmlUtility.CreateXmlNode(document, "Result", "Same!"));
            }
            foreach (string name in m_differentFiles)
                root.AppendChild(XmlUtility.CreateXmlNode(document, "DifferentFile", name));
            foreach (string name in m_missingFiles)
                root.AppendChild(XmlUtility.CreateXmlNode(document, "MissingFile", name));
            foreach (string name in m_addedFiles)
                root.AppendChild(XmlUtility.CreateXmlNode(document, "AddedFile", name));
            return new XmlNode[] { root };
        }

        #endregion
    }
}
