/*
 * Wraps whichever specialised result CPCompare produced and forwards IsSame and DumpXmlNodes to
 * it. DumpDocument builds a whole XML document from those nodes.
 */
using System.Xml;

namespace Autodesk.AutoCAD.ADMigrator
{
    public class CPCompareResult: ICompareResult
    {
        internal ICompareResult m_actureResult = null;
        internal XmlDocument m_xmlDocument = new XmlDocument();
        
        public bool IsSame()
        {
            // m_actureResult is null until CPCompare.Compare sets it, so calling this earlier
            // throws NullReferenceException.
            return m_actureResult.IsSame();
        }

        public XmlNode[] DumpXmlNodes(XmlDocument document)
        {
            return m_actureResult.DumpXmlNodes(document);
        }

        public XmlDocument DumpDocument()
        {
            // The declaration is appended before the dumped nodes so that it comes first in the
            // document. The same m_xmlDocument is reused on every call.
            XmlNode xmlDecNode = m_xmlDocument.CreateXmlDeclaration("1.0", null, null);
            m_xmlDocument.AppendChild(xmlDecNode);
            foreach (XmlNode node in DumpXmlNodes(m_xmlDocument))
            {
                m_xmlDocument.AppendChild(node);
            }
            return m_xmlDocument;
        }     
    }
}
