using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Customization;
using System.Collections;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 collection-like objects' contents: 
    /// The 2 collections are unordered. It means the compare is: when ReftArray's count = 5, BaseArray's count = 6; As long as BaseArray's 6 items cover all the ReftArray's items, we think the BaseArray contains ReftArray.
    /// </summary>
    public class CollectionObjectsCompare:ICompare
    {
        private CollectionProperty m_baseArray;
        private CollectionProperty m_refArray;
        private CollectionObjectsCompareResult m_result;
        public CollectionObjectsCompare(CollectionProperty baseArray, CollectionProperty refArray)
        {
            m_result = new CollectionObjectsCompareResult(baseArray, refArray);

            m_baseArray = baseArray;
            m_refArray = refArray;
        }

        /// <summary>
        /// Found one in target in an unordered array
        /// </summary>
        /// <param name="targets">the unordered array</param>
        /// <param name="obj">the object to find</param>
        /// <returns>the result(true/false)</returns>
        static private bool foundInArray(object[] targets, object obj, List<bool> foundList )
        {
            ObjectProps props = ObjectPropsGenerator.GetObjectProps(obj.GetType(), obj);
            
            for (int i = 0; i < targets.Length; i++) //enumerate the target array to see if there is one object the same
            {
                // Targets matched earlier are skipped, so duplicate items have to be matched one
                // to one.
                if (foundList[i] ) //if this has been found
                    continue;
                object targetObj = targets[i];
                ObjectProps targetProps = ObjectPropsGenerator.GetObjectProps(targetObj.GetType(), targetObj);
                ICompare compare = CompareObjectGenerator.GetCompareObject(props, targetProps);
                ICompareResult result = compare.Compare();
                if (result.IsSame()) //if they are same
                {
                    foundList[i] = true;
                    return true;
                }
                else //if not, continue, to enumerate
                {
                    continue;
                }
            }
            return false;           //return false, if not found.
        }

        #region ICompare 成员

        public ICompareResult Compare()
        {
            ICollection baseList  = m_baseArray.TheObject as ICollection;
            ICollection refList = m_refArray.TheObject as ICollection;
            // A count difference is recorded but does not stop the matching, so added and removed
            // items are still listed.
            checkIsListNumberSame(baseList, refList);
            object[] baseCol = CustomizationUtility.CopyCollctionToArray(baseList);
            object[] refCol = CustomizationUtility.CopyCollctionToArray(refList);

            //define a tmp boolean array to recoder if some items in the arrayr are found.
            List<bool> baseFoundList = CustomizationUtility.MakeBoolList(baseList.Count, false);
            List<bool> refFoundList = CustomizationUtility.MakeBoolList(refList.Count, false);

            //1: enumerate the collection to find the removed objects
            for (int i = 0; i < baseCol.Length; i++)
            {
                object baseObj = baseCol[i];
                if (baseFoundList[i])//if this has been found
                    continue;
                ObjectProps props = ObjectPropsGenerator.GetObjectProps(baseObj.GetType(), baseObj);

                bool found = foundInArray(refCol, baseObj, refFoundList);
                if (found)
                {
                    baseFoundList[i] = true;
                    continue;
                }
                else
                {
                    this.m_result.RemovedObjects.Add(props);
                }
            }

            //2: enumerate the ref collection to find the added objects
            for (int i = 0; i < refCol.Length; i++)
            {
                object refObj = refCol[i];
                if (refFoundList[i])
                    continue;
                ObjectProps props = ObjectPropsGenerator.GetObjectProps(refObj.GetType(), refObj);
                // This pass can only find reference items the first pass left unmatched; the base
                // items it checks against were all marked as found or reported as removed.
                bool found = foundInArray(baseCol, refObj, baseFoundList);
                if (found)
                {
                    refFoundList[i] = true;
                    continue;
                }
                else
                {
                    this.m_result.AddedObjects.Add(props);
                }
            }
            return m_result;
        }

        #endregion

        private void checkIsListNumberSame(ICollection baseList, ICollection refList)
        {
            if (baseList.Count != refList.Count)
            {
                this.m_result.m_CountDifferent = true;
                this.m_result.m_baseCount = baseList.Count;
                this.m_result.m_refCount = refList.Count;
            }
        }
    }
}
