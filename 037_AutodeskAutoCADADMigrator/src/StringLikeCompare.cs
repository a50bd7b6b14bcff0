/*
 * Compares two string-like properties. It first calls CustomizationUtility.ObjectsNullStateSame
 * and, if that passes, compares the wrappers' ToString texts. The verdict goes into a single
 * StringLikeCompareResult created by the constructor.
 */
namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 string-like properties. StringLikeCompareResult contains all the property's lik: name, type, value-pair.
    /// </summary>
    public class StringLikeCompare : ICompare
    {
        #region 私有数据段

        private StringLikeCompareResult m_result;
        private StringLikeProperty m_baseProp;
        private StringLikeProperty m_refProp;

        #endregion

        #region 构造函数
        public StringLikeCompare(StringLikeProperty baseProp, StringLikeProperty refProp)
        {
            m_baseProp = baseProp;
            m_refProp = refProp;

            m_result = new StringLikeCompareResult(baseProp, refProp);
        }
        #endregion


        #region ICompare 成员

        public ICompareResult Compare()
        {
            if (!CustomizationUtility.ObjectsNullStateSame(m_baseProp.TheObject, m_refProp.TheObject))
            {
                m_result.m_isSame = false;
            }
            else
            {
                // String == is an ordinal, case-sensitive comparison of the wrappers' texts, so
                // "ABC" and "abc" count as different.
                m_result.m_isSame = m_baseProp.ToString() == m_refProp.ToString();
            }
            // Repeated calls reuse and overwrite the same result object.
            return m_result;
        }

        #endregion
    }
}
