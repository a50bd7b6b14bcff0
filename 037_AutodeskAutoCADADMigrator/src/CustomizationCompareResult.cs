/*
 * Result of a customization object comparison, filled in by CustomizationCompare. IsSame returns
 * the stored flag directly. DumpXmlNodes emits nothing for a match. For a difference it writes one
 * CustomizationPropertyCompare element. That element holds the two brief values when null state or
 * type differed, and otherwise the nested nodes of every differing property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Collections.Specialized;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// When we get two properties, we need create a ObjectCompareResult object, which tell us "are two object contents the same"
    /// </summary>
    public class CustomizationCompareResult: ICompareResult
    {
        #region 私有数据段

        private CustomizationProperty m_baseProps;
        private CustomizationProperty m_refProps;

        /// <summary>
        /// Holds only the results of properties that differed; matching properties are never added.
        /// </summary>
        internal List<ICompareResult> m_subResults = new List<ICompareResult>();
        internal bool m_isSame = true;
        /// <summary>
        /// This flag and m_isTypeSame become false only when the comparison stopped early.
        /// DumpXmlNodes uses them to choose between brief values and sub-results.
        /// </summary>
        internal bool m_isNullStateSame = true;
        internal bool m_isTypeSame = true;
        #endregion

        #region 构造函数
        public CustomizationCompareResult(CustomizationProperty baseProps, CustomizationProperty refProps)
        {
            m_baseProps = baseProps;
            m_refProps = refProps;
        }
        #endregion


        #region ICompareResult 成员

        public bool IsSame()
        {
            return m_isSame;
        }

        public XmlNode[] DumpXmlNodes(XmlDocument document)
        {
            List<XmlNode> nodes = new List<XmlNode>();
            if (!this.IsSame())
            {
                XmlNode root = XmlUtility.CreateXmlNode(document, "CustomizationPropertyCompare");
                // Type and Name come from the base side, and a null base object gives an empty
                // Type.
                string typeString = m_baseProps.TheObject == null ? "" : m_baseProps.TheObject.GetType().Name;

                root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "Type", typeString));

                root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "Name", m_baseProps.Name));
                
                if (!m_isNullStateSame || !m_isTypeSame)
                {
                    root.AppendChild(XmlUtility.CreateXmlNode(document, "Base", m_baseProps.GetBriefString()));
                    root.AppendChild(XmlUtility.CreateXmlNode(document, "Ref", m_refProps.GetBriefString()));
                }
                else
                {
                    // Each sub-result adds its own element. For example, a changed string adds a
                    // DifferentValue node and a list adds a ListCompareDifference node.
                    foreach (ICompareResult result in m_subResults)
                    {
                        foreach (XmlNode node in result.DumpXmlNodes(document))
                        {
                            root.AppendChild(node);
                        }
                    }
                }
                nodes.Add(root);
            }
            return nodes.ToArray();
        }
        #endregion

        private StringCollection dumpHeader()
        {
            StringCollection headers = new StringCollection();
            string typeString = m_baseProps.TheObject == null ? "" : m_baseProps.TheObject.GetType().Name;

            headers.Add("Customization Property Compare:" + typeString + " : " + m_baseProps.Name);
           
            return headers;
        }

    }
}
