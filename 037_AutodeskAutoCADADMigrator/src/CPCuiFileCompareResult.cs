/*
 * Report for a CUI comparison. IsSame defers to whichever inner result CPCuiFileCompare stored.
 * DumpXmlNodes wraps that inner result in a CuiCompareRoot element that carries both lowercased
 * paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Autodesk.AutoCAD.Customization;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 CUI files results
    /// </summary>
    public class CPCuiFileCompareResult : ICompareResult
    {
        internal ICompareResult m_actureResult;
        private string m_baseCuiFile;
        private string m_refCuiFile;

        internal bool m_same = true;   //recoder if the cui content diferent; 
        public CPCuiFileCompareResult(string baseCuiFile, string refCuiFile)
        {
            m_baseCuiFile = baseCuiFile;
            m_refCuiFile = refCuiFile;
        }

        #region ICompareResult 成员

        public bool IsSame()
        {
           // m_actureResult must be set by CPCuiFileCompare.Compare before this is called, or a
           // NullReferenceException follows.
           return m_actureResult.IsSame();
            
        }

        public XmlNode[] DumpXmlNodes(XmlDocument document)
        {
            XmlElement root = (XmlElement)document.CreateElement("CuiCompareRoot");
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "BaseFile", m_baseCuiFile.ToLower()));
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "ReferenceFile", m_refCuiFile.ToLower()));
            // A match writes only a Result child with the text Same!, and no detail nodes.
            if (m_actureResult.IsSame())
            {
                root.AppendChild(XmlUtility.CreateXmlNode(document, "Result", "Same!"));
            }
            else
            {
                List<XmlNode> subNodes = new List<XmlNode>();
                // A difference appends the inner result's own nodes directly under the root. After
                // the structural walk, these are the CustomizationPropertyCompare tree.
                foreach (XmlNode node in m_actureResult.DumpXmlNodes(document))
                {
                    root.AppendChild(node);
                }
            }
            return new XmlNode[] { root };
        }
        #endregion
    }

}
