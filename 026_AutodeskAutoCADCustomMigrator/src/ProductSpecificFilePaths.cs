using System;
using System.Windows;
using System.Collections.Generic;

using System.IO;
using Microsoft.Win32;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    ///    Returns Product Specific (Network roaming) path for given file name from the registry.
    /// <example>
    /// You should call it like:
    /// string s = ProductSpecificFilePaths.Instance.GetProductSpecificFilePath(filename);
    /// </example>
    /// </summary>
    public class ProductSpecificFilePaths
    {
        private ProductSpecificFilePaths()
        {
            //First things first initialize the members
            m_productSpecificFilePathDict = null;
            initialized = false;
        }

        public static ProductSpecificFilePaths Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Accessor 
        /// </summary>
        public string GetProductSpecificFilePath(string filename)
        {
            // The registry is read once, on first use; the flag is set first so a failed read is
            // not retried.
            if (!initialized)
            {
                initialized = true;
                initialize();
            }

            // Lookups are in lower case to match the keys stored by initialize.
            filename = filename.ToLowerInvariant();

            if ((m_productSpecificFilePathDict == null) || !m_productSpecificFilePathDict.ContainsKey(filename))
            {
                return string.Empty;
            }

            return ((Dictionary<string, string>)m_productSpecificFilePathDict)[filename];                                    
        }

        /// <summary>
        /// Read "ProductSpecific" registry entries under product key and populate the dictionary.
        /// </summary>
        private void initialize()
        {
            //ProductSpecific directories
            m_productSpecificFilePathDict = new Dictionary<string, string>();
            // Values under the product root's ProductSpecific key in the local machine hive map
            // file names to paths.
            string ProdSpecDirPath = Path.Combine(MigUtil.GetVerifiedRootKeyFromIni(), "ProductSpecific");
             
            RegistryKey psdKey = Registry.LocalMachine.OpenSubKey(ProdSpecDirPath);
            if (psdKey != null)
            {
                string[] psrfpValueNames = psdKey.GetValueNames();
            
                foreach (string psrfpValueName in psrfpValueNames)
                {
                    m_productSpecificFilePathDict.Add(psrfpValueName.ToLowerInvariant(), MigUtil.GetSafeRegString(psdKey, psrfpValueName));
                }
            
                psdKey.Close();
            }
        }

        /// <summary>
        /// Singleton pattern
        /// This class is used for requesting files if they can be found 
        /// from roaming profiles for network installation.
        /// Singleton pattern is employed to create only one instance each for acad/aec etc.
        /// so, that the ProductSpecific registry values is read only once.
        /// </summary>
        private Dictionary<string, string> m_productSpecificFilePathDict;

        private bool initialized;

        private static readonly ProductSpecificFilePaths instance = new ProductSpecificFilePaths();
    }
}
