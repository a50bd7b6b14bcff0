/*
 * Compares two XML settings files and collects the differences in a CPXmlCompareResult. Compare
 * first checks the files through FileUtil.isMd5Same and returns the empty result when they match;
 * otherwise it loads both documents and calls compareElements on the two root elements, with "/"
 * plus the root name as the path. compareElements recurses through child elements matched by
 * position and reports each difference through AddDifference, with a path built from element names
 * and one-based positions.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 XML settings files (.aws workspaces, .atc catalogs): identical checksums are the
    /// same; otherwise the elements are walked in order and each differing name, attribute, text or
    /// extra element is reported with its path.
    /// </summary>
    public class CPXmlCompare : ICompare
    {
        /// <summary>
        /// The type is only passed on to the result, which writes it as the report's Type
        /// attribute; it does not change how the files are compared.
        /// </summary>
        public enum XmlType
        {
            AWS,
            ATC
        }

        private string m_baseLocation;
        private string m_refLocation;

        private CPXmlCompareResult m_result;

        public CPXmlCompare(string baseXml, string refXml, XmlType xmlType)
        {
            if (!File.Exists(baseXml) || !File.Exists(refXml))
            {
                throw new FileNotFoundException("the xml file not exists");
            }
            m_baseLocation = baseXml;
            m_refLocation = refXml;

            m_result = new CPXmlCompareResult(baseXml, refXml, xmlType);
        }

        #region ICompare 成员

        public ICompareResult Compare()
        {
            if (FileUtil.isMd5Same(m_baseLocation, m_refLocation))
                return m_result;
            XmlDocument baseDocument = new XmlDocument();
            baseDocument.Load(m_baseLocation);
            XmlDocument refDocument = new XmlDocument();
            refDocument.Load(m_refLocation);
            compareElements(baseDocument.DocumentElement, refDocument.DocumentElement, "/" + baseDocument.DocumentElement.Name);
            return m_result;
        }

        #endregion

        private void compareElements(XmlElement baseElement, XmlElement refElement, string path)
        {
            // A name mismatch is reported once with the two names and ends the walk for this pair,
            // so their attributes and children are not compared.
            if (baseElement.Name != refElement.Name)
            {
                m_result.AddDifference(path, baseElement.Name, refElement.Name);
                return;
            }
            foreach (XmlAttribute attribute in baseElement.Attributes)
            {
                // An attribute that the reference lacks is compared as an empty string.
                string refValue = refElement.HasAttribute(attribute.Name) ? refElement.GetAttribute(attribute.Name) : "";
                if (attribute.Value != refValue)
                    m_result.AddDifference(path + "/@" + attribute.Name, attribute.Value, refValue);
            }
            foreach (XmlAttribute attribute in refElement.Attributes)
            {
                if (!baseElement.HasAttribute(attribute.Name))
                    m_result.AddDifference(path + "/@" + attribute.Name, "", attribute.Value);
            }

            List<XmlElement> baseChildren = childElements(baseElement);
            List<XmlElement> refChildren = childElements(refElement);
            // Text is compared, trimmed, only when neither element has child elements; where
            // either side has children, its text is not compared.
            if (baseChildren.Count == 0 && refChildren.Count == 0)
            {
                if (baseElement.InnerText.Trim() != refElement.InnerText.Trim())
                    m_result.AddDifference(path, baseElement.InnerText.Trim(), refElement.InnerText.Trim());
                return;
            }
            // Child elements are matched by position.
            for (int i = 0; i < baseChildren.Count || i < refChildren.Count; i++)
            {
                XmlElement baseChild = i < baseChildren.Count ? baseChildren[i] : null;
                XmlElement refChild = i < refChildren.Count ? refChildren[i] : null;
                // The bracket counts all child elements, not just those with that name. Example:
                // base children A, B, C against reference A, C compare B with C at /root/B[2],
                // where the names differ, then report /root/C[3] with the base's OuterXml and an
                // empty reference value.
                string childPath = path + "/" + (baseChild ?? refChild).Name + "[" + (i + 1) + "]";
                if (baseChild == null || refChild == null)
                    m_result.AddDifference(childPath, baseChild == null ? "" : baseChild.OuterXml, refChild == null ? "" : refChild.OuterXml);
                else
                    compareElements(baseChild, refChild, childPath);
            }
        }

        private static List<XmlElement> childElements(XmlElement element)
        {
            List<XmlElement> children = new List<XmlElement>();
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node is XmlElement)
                    children.Add((XmlElement)node);
            }
            return children;
        }
    }
}
