/*
 * Holds the outcome of a plain file comparison and renders it as a single FileCompareRoot XML
 * element carrying both paths. IsSame reflects only IsMd5Same, which stays false until a comparer
 * sets it.
 */
using System;
using System.Linq;
using System.Xml;

namespace Autodesk.AutoCAD.ADMigrator
{
    public class CPCommonFileCompareResult : ICompareResult
    {
        private string m_baseLocation;
        private string m_refLocation;

        /// <summary>
        /// The internal setter means only code in this assembly, such as
        /// CPCommonFileCompare.Compare, fills this flag.
        /// </summary>
        internal bool IsMd5Same { get; set; }

        public CPCommonFileCompareResult(string baseFile, string refFile)
        {
            m_baseLocation = baseFile;
            m_refLocation = refFile;
        }


        #region ICompareResult 成员

        public bool IsSame()
        {
            return IsMd5Same;
        }

        public XmlNode[] DumpXmlNodes(System.Xml.XmlDocument document)
        {
            XmlElement root = (XmlElement)document.CreateElement("FileCompareRoot");
            // Both paths are lowercased before they are written as attributes, so the report loses
            // their original casing.
            XmlAttribute xmlAttribute = root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "BaseFile", this.m_baseLocation.ToLower()));
            XmlAttribute xmlAttribute2 = root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "ReferenceFile", this.m_refLocation.ToLower()));
            
            // The element gets text only and no child elements; the verdict depends on the MD5
            // flag alone.
            if (this.IsSame())
            {
                root.InnerText = "Files are Same!";
            }
            else
            {
                root.InnerText = "Files are different!";
            }
            return new XmlNode[] { root};       
        }
        #endregion
    }
}
