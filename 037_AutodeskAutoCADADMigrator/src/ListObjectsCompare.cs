/*
 * Compares two ordered lists position by position, after dropping the entries that
 * getUnIgnorableObjects filters out on either side. If the remaining counts differ, only the sizes
 * are recorded and no items are compared. Otherwise, each pair at the same index goes through a
 * comparer from CompareObjectGenerator, and the result of every non-matching pair is kept. The
 * outcome goes into the single ListObjectsCompareResult that the constructor creates.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Autodesk.AutoCAD.Customization;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 ordered collection-like objects' contents:
    /// The 2 collections are ordered. It means the compare is: when ReftArray's count = 5, BaseArray's count = 6; if the first 5 items are the same, but the order of the 5 base items is different with the 5 ref items, we still think the collections are different,
    /// </summary>
    public class ListObjectsCompare : ICompare
    {
        #region 私有数据段

        private ListProperty m_baseArray;
        private ListProperty m_refArray;
        private ListObjectsCompareResult m_result;

        #endregion

        #region 构造函数
        public ListObjectsCompare(ListProperty baseArray, ListProperty refArray)
        {
            m_result = new ListObjectsCompareResult(baseArray, refArray);
            m_baseArray = baseArray;
            m_refArray = refArray;
        }
        #endregion


        #region ICompare 成员

        public ICompareResult Compare()
        {
            // A wrapped object that is not an IList becomes null here, and the Count call in
            // getUnIgnorableObjects then throws.
            IList baseList = m_baseArray.TheObject as IList;
            IList refList = m_refArray.TheObject as IList;
            // Filtering happens before counting, so lists that differ only in ignored entries
            // count as the same size. For example, 7 base items with 2 ignored against 5 reference
            // items gives 5 against 5.
            List<object> baseUnignorables = getUnIgnorableObjects(baseList);
            List<object> refUnignorables = getUnIgnorableObjects(refList);

            if (baseUnignorables.Count != refUnignorables.Count)
            {
                m_result.m_CountDifferent = true;
                m_result.m_baseCount = baseUnignorables.Count;
                m_result.m_refCount = refUnignorables.Count;
                // The early return means no item differences are collected when sizes differ, so
                // the report shows only the counts.
                return m_result;
            }
            else
            {
                if (baseUnignorables.Count > 0)
                {
                    // Items are paired by index, so the same items in a different order count as
                    // differences.
                    for (int i = 0; i < baseUnignorables.Count; i++)
                    {
                        object baseObject = baseUnignorables[i];
                        object refObject = refUnignorables[i];
                        // Each item is wrapped according to its runtime type. Both sides must
                        // produce the same ObjectProps subclass, or CompareObjectGenerator throws.
                        ObjectProps baseProps = ObjectPropsGenerator.GetObjectProps(baseObject.GetType(), baseObject);
                        ObjectProps refProps = ObjectPropsGenerator.GetObjectProps(refObject.GetType(), refObject);

                        ICompare compare = CompareObjectGenerator.GetCompareObject(baseProps, refProps);
                        ICompareResult result = compare.Compare();
                        if (!result.IsSame())
                        {
                            m_result.m_differences.Add(result);
                        }
                    }
                }
                return m_result;
            }
        }


        /// <summary>
        /// Returns the list's items in their original order, leaving out certain ribbon and menu
        /// entries chosen by id, menu group or id prefix.
        /// </summary>
        private List<object> getUnIgnorableObjects(IList theList)
        {
            List<object> unignorables = new List<object>();
            for (int i = 0; i < theList.Count; i++)
            {
                object obj = theList[i];
                ObjectProps props = ObjectPropsGenerator.GetObjectProps(obj.GetType(), obj);

                //#1 Ignore the WSRibbonPanelSourceReferences whose PanelId contains a dot
                if (props.TheObject is WSRibbonPanelSourceReference)
                {
                    WSRibbonPanelSourceReference tmpwsRibPanel = props.TheObject as WSRibbonPanelSourceReference;
                    // A null PanelId keeps the entry instead of dropping it.
                    if (tmpwsRibPanel != null && tmpwsRibPanel.PanelId != null)
                    {
                        string tmpString = tmpwsRibPanel.PanelId.ToLower();
                        // A workspace ribbon panel reference whose PanelId contains a dot is
                        // dropped.
                        if (tmpString.Contains("."))
                            continue;
                    }
                }
                if (props.TheObject is RibbonPanelSourceReference)
                {
                    RibbonPanelSourceReference tmpwsRibPanel = props.TheObject as RibbonPanelSourceReference;
                    if (tmpwsRibPanel != null && tmpwsRibPanel.PanelId != null)
                    {
                        string tmpString = tmpwsRibPanel.PanelId.ToLower();
                        // The id is lowercased before the Contains check, so this match ignores
                        // case.
                        if (tmpString.Contains("id_panellightsmr"))
                            continue;
                    }
                }

                if (props.TheObject is WSRibbonTabSourceReference)
                {
                    WSRibbonTabSourceReference tabSource = props.TheObject as WSRibbonTabSourceReference;

                    // Only tab references whose menu group is acad, in any casing, are kept; tab
                    // references from every other menu group are dropped.
                    if( tabSource.MenuGroup.ToLower() != "acad")
                        continue;
                    
                }

                if (props.TheObject is PopMenuItem)
                {
                    PopMenuItem tmpPopItem = props.TheObject as PopMenuItem;
                    // These prefix checks are case-sensitive, unlike the lowercased checks above.
                    if ((tmpPopItem != null) && (tmpPopItem.ElementID != null) &&
                        (  tmpPopItem.ElementID.StartsWith("PMI_PCSnap_0005") ||
                         tmpPopItem.ElementID.StartsWith("PMI_PCSnap_0006") ||
                         tmpPopItem.ElementID.StartsWith("PMI_PCSnap_0007") ||
                         tmpPopItem.ElementID.StartsWith("PMI_PCSnap_0008") ||
                         tmpPopItem.ElementID.StartsWith("PMI_PCSnap_0105") ||
                         tmpPopItem.ElementID.StartsWith("PMI_PCSnap_0106") ||
                         tmpPopItem.ElementID.StartsWith("PMI_PCSnap_0107") ||
                         tmpPopItem.ElementID.StartsWith("PMI_PCSnap_0108")))
                        continue;                
                }



                // Only entries that passed every filter are kept, because a match on any one check
                // drops the item.
                unignorables.Add(obj);
            }
            return unignorables;
        }

        #endregion
    }
}
