/*
 * Compares two CUI/CUIX customization files in two stages. The first stage is a plain file
 * comparison. Only when that finds a difference does the second stage walk the loaded
 * CustomizationSection objects property by property. Whichever stage decides is stored as the
 * inner result of a single CPCuiFileCompareResult.
 */
using Autodesk.AutoCAD.Customization;
using System.IO;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 CUI files
    /// </summary>
    public class CPCuiFileCompare : ICompare
    {
        private CustomizationSection m_baseCuiFile;
        private CustomizationSection m_refCuiFile;

        private string m_baseCuiFileName;
        private string m_refCuiFileName;

        private CPCuiFileCompareResult m_compareResult;
        public CPCuiFileCompare(string baseCuiFile, string refCuiFile)
        {
            if (!File.Exists(baseCuiFile) || !File.Exists(refCuiFile))
            {
                throw new FileNotFoundException("the Cui file not exists");
            }

            // Both files are loaded here in the constructor, even though Compare may settle the
            // question from the file check alone.
            m_baseCuiFile = new CustomizationSection(baseCuiFile, true, false);
            m_refCuiFile = new CustomizationSection(refCuiFile, true, false);

            m_baseCuiFileName = baseCuiFile;
            m_refCuiFileName = refCuiFile;
            m_compareResult = new CPCuiFileCompareResult(baseCuiFile, refCuiFile);
        }


        #region ICompare 成员

        public ICompareResult Compare()
        {
            CPCommonFileCompare fileCompare = new CPCommonFileCompare(m_baseCuiFileName,m_refCuiFileName);
            ICompareResult fileCompareResult = fileCompare.Compare();
            // Matching files skip the structural walk, and the file-level result serves as the
            // inner result.
            if (fileCompareResult.IsSame())
            {
                m_compareResult.m_actureResult = fileCompareResult;
                return m_compareResult;
            }

            // Files that fail the file check may still hold equal content, and this walk decides.
            // Each section is wrapped as a CustomizationProperty so that CustomizationCompare can
            // recurse into it.
            CustomizationCompare custCompare = new CustomizationCompare(new CustomizationProperty(m_baseCuiFile), new CustomizationProperty(m_refCuiFile));
            m_compareResult.m_actureResult = custCompare.Compare();
            return m_compareResult;
        }
        #endregion  
    }
}
