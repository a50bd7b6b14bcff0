/*
 * Checks whether two files match by calling FileUtil.isMd5Same and storing the answer in a
 * CPCommonFileCompareResult that the constructor creates up front. The constructor rejects missing
 * paths, so Compare works only on paths that existed when the object was built.
 */
using System.IO;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Ensure the base file is same with ref file.
    /// </summary>
    public class CPCommonFileCompare : ICompare
    {
        #region 私有数据段

        private string m_baseLocation = "";
        private string m_refLocation = "";

        private CPCommonFileCompareResult m_result;
        #endregion

        #region 构造函数
        public CPCommonFileCompare(string baseFile, string refFile)
        {
            // If either path is missing, this throws before any field is set, so a half-built
            // comparer never exists.
            if (!File.Exists(baseFile) || !File.Exists(refFile))
            {
                throw new FileNotFoundException("File not found!");
            }
            m_baseLocation = baseFile;
            m_refLocation = refFile;

            m_result = new CPCommonFileCompareResult(baseFile, refFile);
        }

        #endregion

        #region ICompare 成员

        public ICompareResult Compare()
        {
            CPCommonFileCompareResult result = m_result;
            // Each call writes into the same result object, so calling Compare again overwrites
            // the flag instead of making a new result.
            result.IsMd5Same = FileUtil.isMd5Same(m_baseLocation, m_refLocation);

            return m_result;
        }

        #endregion
    }

    
}
