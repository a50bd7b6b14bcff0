/*
 * Records the outcome of an unordered collection comparison. It notes whether element counts
 * differed and which base elements found no equal partner (RemovedObjects). It also notes which
 * reference elements found none (AddedObjects). IsSame is true only when all three are clear.
 * DumpXmlNodes turns a difference into one CollectionCompareDifference element with optional
 * CountDifferent, AddedObjects and RemovedObjects children. It returns an empty array when nothing
 * differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;


namespace Autodesk.AutoCAD.ADMigrator
{
    public class CollectionObjectsCompareResult: ICompareResult
    {
        private CollectionProperty m_baseArray;
        private CollectionProperty m_refArray;

        /// <summary>
        /// The collection comparer sets this together with both counts. The counts stay 0 when the
        /// sizes matched.
        /// </summary>
        public bool m_CountDifferent = false;
        public int m_baseCount = 0;
        public int m_refCount = 0;

        /// <summary>
        /// The comparer fills this with wrappers of base items that have no match; AddedObjects
        /// holds the reference items that have no match.
        /// </summary>
        public List<ObjectProps> RemovedObjects = new List<ObjectProps>();
        public List<ObjectProps> AddedObjects = new List<ObjectProps>();

        public CollectionObjectsCompareResult(CollectionProperty baseArray, CollectionProperty refArray)
        {
            m_baseArray = baseArray;
            m_refArray = refArray;
        }

        public bool IsSame()
        {
            // A count mismatch alone marks the result different. For example, with 6 base items
            // and 5 reference items that all match, one base item is left over and the count flag
            // is set, so the result is false.
            if (m_CountDifferent)
            {
                return false;
            }
            if (AddedObjects.Count != 0)
            {
                return false;
            }
            if (RemovedObjects.Count != 0)
            {
                return false;
            }
            return true;           
        }

        public System.Xml.XmlNode[] DumpXmlNodes(System.Xml.XmlDocument document)
        {
            // Returning an empty array lets parent results append nothing for matching
            // collections.
            if (IsSame())
            {
                return (new XmlNode[0]);
            }
            XmlNode root = XmlUtility.CreateXmlNode(document, "CollectionCompareDifference");
            // A null wrapped object gives an empty Type attribute instead of throwing. Type and
            // Name describe the base side only.
            string typeString = m_baseArray.TheObject == null ? "" : m_baseArray.TheObject.GetType().Name;
            root.Attributes.Append( XmlUtility.CreateXmlAttribute(document, "Type", typeString));
            root.Attributes.Append(XmlUtility.CreateXmlAttribute(document, "Name", m_baseArray.Name));
            if (m_CountDifferent)
            {
                XmlNode countDifferetNode = XmlUtility.CreateXmlNode(document, "CountDifferent");
                // BaseCount and ModifiedCount come from the stored sizes, for example 6 and 5.
                countDifferetNode.AppendChild(XmlUtility.CreateXmlNode(document, "BaseCount", m_baseCount.ToString()));
                countDifferetNode.AppendChild(XmlUtility.CreateXmlNode(document, "ModifiedCount", m_refCount.ToString()));
                root.AppendChild(countDifferetNode);
            }

            if (AddedObjects.Count > 0)
            {
                XmlNode addedNodes = XmlUtility.CreateXmlNode(document, "AddedObjects");

                foreach (ObjectProps objAdded in AddedObjects)
                {
                    // Each unmatched item is written as its brief string, not as its full property
                    // tree.
                    addedNodes.AppendChild(XmlUtility.CreateXmlNode(document, "AddedItem", objAdded.GetBriefString()));
                }
                root.AppendChild(addedNodes);
            }
            if (RemovedObjects.Count > 0)
            {
                XmlNode removedNodes = XmlUtility.CreateXmlNode(document, "RemovedObjects");

                foreach (ObjectProps objAdded in RemovedObjects)
                {
                    // Removed items use the same brief-string form, under RemovedItem elements.
                    removedNodes.AppendChild(XmlUtility.CreateXmlNode(document, "RemovedItem", objAdded.GetBriefString()));
                }

                root.AppendChild(removedNodes);
            }


            return new XmlNode[] { root };
        
        }
    }
}
