/*
 * Compares two customization objects structurally in three steps: null state, then runtime type,
 * then each property pair through a comparer from CompareObjectGenerator. Differing properties are
 * collected as sub-results so the report can nest them. The first two checks stop early and
 * collect nothing.
 */
using System.Collections.Generic;

namespace Autodesk.AutoCAD.ADMigrator
{
    public class CustomizationCompare: ICompare
    {
        #region 私有数据段

        private CustomizationProperty m_baseProps;
        private CustomizationProperty m_refProps;

        private CustomizationCompareResult m_result;


        #endregion

        #region 构造函数
        public CustomizationCompare(CustomizationProperty baseProps, CustomizationProperty refProps)
        {
            m_baseProps = baseProps;
            m_refProps = refProps;

            m_result = new CustomizationCompareResult(baseProps, refProps);
        }
        #endregion


        #region ICompare 成员

        public ICompareResult Compare()
        {
            //1 check the null status
            if (!CustomizationUtility.ObjectsNullStateSame(m_baseProps.TheObject, m_refProps.TheObject))
            {
                m_result.m_isSame = false;
                // Recording why it failed lets the result print both brief values instead of an
                // empty list of sub-results.
                m_result.m_isNullStateSame = false;
                return m_result;
            }

            //2 check the object type
            if (!CustomizationUtility.ObjectsTypeSame(m_baseProps.TheObject, m_refProps.TheObject))
            {
                m_result.m_isSame = false;
                // The early return skips the property walk, which relies on both sides having the
                // same type.
                m_result.m_isTypeSame = false;
                return m_result;
            }
            //3 if null state is same, the type is not null, enumerate the name-value pairs, and see if each name-value pairs are same.
            List<PropertyValuePair> baseName2PropertyValues = m_baseProps.GetNameValuePairs();
            List<PropertyValuePair> refName2PropertyValues = m_refProps.GetNameValuePairs();
            // The loop runs over the base list's count and reads the reference list at the same
            // index, so the two lists must line up. The type check above is the only guard for
            // that.
            for (int i = 0; i < baseName2PropertyValues.Count; i++)
            {
                PropertyValuePair basePropertyPair = baseName2PropertyValues[i];
                PropertyValuePair refPropertyPair = refName2PropertyValues[i];
                // Only properties that are null on both sides are skipped.
                if (basePropertyPair.PropertyInfo.TheObject != null || refPropertyPair.PropertyInfo.TheObject != null)
                {
                    // This is the recursion point: nested lists, collections and customization
                    // objects each get their own comparer here.
                    ICompare compareObject = CompareObjectGenerator.GetCompareObject(basePropertyPair.PropertyInfo, refPropertyPair.PropertyInfo);
                    ICompareResult compareResult = compareObject.Compare();
                    if (!compareResult.IsSame())
                    {
                        // Every differing property is kept, not only the first one, so the report
                        // lists all of them.
                        m_result.m_isSame = false;
                        m_result.m_subResults.Add(compareResult);
                    }
                }
            }

            return m_result;
        }

        #endregion
        
    }
}
