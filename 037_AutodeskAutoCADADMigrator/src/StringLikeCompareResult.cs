/*
 * Result of a string-like comparison, whose flag is set by StringLikeCompare. DumpXmlNodes writes
 * nothing for a match. For a difference it writes a DifferentValue element that names the base
 * property and holds both texts as BaseValue and ModifiedValue.
 */
using System;
using System.Linq;
using System.Xml;

namespace Autodesk.AutoCAD.ADMigrator
{
    public class StringLikeCompareResult: ICompareResult
    {
        #region 私有数据段

        private StringLikeProperty m_baseProp;
        private StringLikeProperty m_refProp;

        /// <summary>
        /// Starts true and is changed only by StringLikeCompare.Compare, so a result that was never
        /// compared reports same.
        /// </summary>
        internal bool m_isSame = true;
        #endregion

        #region 构造函数
        public StringLikeCompareResult(StringLikeProperty baseProp, StringLikeProperty refProp)
        {
            m_baseProp = baseProp;
            m_refProp = refProp;
        }
        #endregion


        #region ICompareResult 成员

        public bool IsSame()
        {
            return m_isSame;
        }

        public XmlNode[] DumpXmlNodes(XmlDocument document)
        {
            if (IsSame())
            {
                return (new XmlNode[0]);
            }
            XmlNode root = XmlUtility.CreateXmlNode(document, "DifferentValue");
            // A null base object gives an empty Type attribute; both value texts come from each
            // wrapper's ToString.
            string typeString = m_baseProp.TheObject == null ? "" : m_baseProp.TheObject.GetType().Name;

            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "Type", typeString));
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "Name", m_baseProp.Name));
            root.AppendChild(XmlUtility.CreateXmlNode(document, "BaseValue", m_baseProp.ToString()));
            root.AppendChild(XmlUtility.CreateXmlNode(document, "ModifiedValue", m_refProp.ToString()));
            return new XmlNode[]{ root};
        }
        #endregion
    }
}
