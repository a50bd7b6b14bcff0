using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;

using Microsoft.Win32;

namespace Autodesk.AutoCAD.CustomMigrator
{
    #region MatLibUtil

    /// <summary>
    /// Utility methods related to Materials Library Management.
    /// </summary>
    class MatLibUtil
    {
        #region Private constants

        private const string MatLibFileExtension = ".adsklib";
        private const string MyFavMatLibFileName = @"FavoriteMaterials.adsklib";
        private const string MyFavMatLibFolder = @"Materials";
        private const string MyFavMatLibRegKey = @"FavoriteMaterialLibrary";

        #endregion        
      
        #region My Materials Library

        /// <summary>
        /// Get path of "My Materials Library" (favorite material library)
        /// </summary>
        /// <param name="productRegRoot">The product registry under which profile mesgement system stroed</param>
        /// <returns>The local absolute path to <b>My Materials Library</b> library. Returns empty string otherwise.</returns> 
        public static string GetMyFavMatLib(string productRegRoot)
        {
            string fullFile = GetMyFavoriteMatLibFromRegistry(productRegRoot);

            // A registry path that points to a deleted file falls back to the default location.
            if ((String.IsNullOrEmpty(fullFile)) || (!File.Exists(fullFile)))
            {
                return GetDefaultMyFavoriteMatLib(productRegRoot);
            }
            else
                return fullFile;
        }

        /// <summary>
        /// Get the registry value of the fovarite material library file.
        /// </summary>
        /// <param name="productRegRoot">The root name of the product to whom the method is run</param>
        /// <returns>Return the material library which stored in the registry else return a empty string.</returns>
        public static string GetMyFavoriteMatLibFromRegistry(string productRegRoot)
        {
            using (RegistryKey key = Migrator.GetProfileGeneralRegKey(
                productRegRoot, null, false))
            {
                if (MigUtil.Verify(key != null))
                {
                    // "as string" gives null for a value that is not a string, so callers can get
                    // null as well as empty.
                    return key.GetValue(MyFavMatLibRegKey, String.Empty) as string;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Set fovarite material library file path in registry.
        /// </summary>
        /// <param name="productRegRoot">The root name of the product to whom the method is run</param>
        /// <param name="location">The specified location to store in the product registry</param>
        /// <returns>Return true if the operation is successful.</returns>
        public static bool SetMyFavoriteMatLibInRegistry(string productRegRoot, string location)
        {
            using (RegistryKey key = Migrator.GetProfileGeneralRegKey(
                productRegRoot, null, true))
            {
                if (MigUtil.Verify(key != null))
                {
                    key.SetValue(MyFavMatLibRegKey, location,
                        RegistryValueKind.String);
                    return true;
                }
            }
            return false;
        }

        public static string GetDefaultMyFavoriteMatLib(string productRegRoot)
        {
            // The default location is RoamableRoot\Materials\FavoriteMaterials.adsklib.
            string defMyMaterialLibDir = Path.Combine(MigUtil.GetRoamableRootFolder(productRegRoot), MyFavMatLibFolder);
            return Path.Combine(defMyMaterialLibDir, MyFavMatLibFileName);
        }

        #endregion        

        #region User Material Libraries

        /// <summary>
        /// Retrieves user defined material libraries from profile (.aws) file
        /// </summary>
        /// <param name="awsFile">The fully qualified path and name of the profile (.aws) file</param>
        /// <returns>A list of <see cref="UserMatLibEntry"/> objects. </returns>
        public static List<UserMatLibEntry> GetUserLibrariesFromProfileStorage(string awsFile)
        {
            // null means no material browser state was found, which is different from an empty
            // list of libraries.
            ProfileStorageFileParser profileParser = new ProfileStorageFileParser(awsFile);
            profileParser.Parse();

            XmlNode material = profileParser.MaterailBrowserSection;
            if (material == null)
                return null;

            XmlNode state = material.SelectSingleNode("MaterialBrowserPalette/@MaterialBrowserState");
            if (state == null)
                return null;

            string stateValue = state.Value;

            if (String.IsNullOrEmpty(stateValue))
                return null;

            MaterialBrowserStateParser mbStateParser = new MaterialBrowserStateParser();
            mbStateParser.Parse(stateValue);

            return mbStateParser.UserLibraries;
        }

        /// <summary>
        /// Sets user defined material libraries into profile (.aws) file
        /// </summary>
        /// <param name="awsFile">The fully qualified path and name of the profile (.aws) file</param>
        /// <param name="userLibs">A reference to a list of <see cref="UserMatLibEntry"/> objects to be set.</param>
        /// <returns>Returns a boolean flag indicating user material libraries are set successfully. </returns>
        public static bool SetUserLibrariesToProfileStorage(string awsFile, List<UserMatLibEntry> userLibs)
        {
            ProfileStorageFileParser profileParser = new ProfileStorageFileParser(awsFile);
            profileParser.Parse();

            XmlNode material = profileParser.MaterailBrowserSection;
            if (material == null)
                return false;

            XmlNode state = material.SelectSingleNode("MaterialBrowserPalette/@MaterialBrowserState");
            if (state == null)
                return false;

            string stateValue = state.Value;

            if (String.IsNullOrEmpty(stateValue))
                return false;

            MaterialBrowserStateParser mbStateParser = new MaterialBrowserStateParser();
            mbStateParser.Parse(stateValue);

			// generate inner xml and save it in profile
            mbStateParser.UserLibraries = userLibs;
            state.Value = mbStateParser.XmlDoc.InnerXml;

            // The profile file is rewritten in place; nothing is saved on any of the early false
            // returns.
            profileParser.Save();

            return true;
        }

        #endregion
        #region MatLib File by File Helper Functions

        /// <summary>
        /// Retrieves dependency files (such as map files) of materials library file
        /// </summary>
        /// <param name="matLibFile">The fully qualified path and name of the material library file</param>
        /// <returns>A list of dependency files.</returns>       
        public static StringCollection GetDependencyFilesFromMatLib(string matLibFile)
        {
            // A missing library file gives an empty collection, not null, so callers can enumerate
            // the result directly.
            if (!File.Exists(matLibFile))
            {
                return new StringCollection();
            }

            return MaterialLibraryParser.GetDependencyFiles(matLibFile);
        }

        #endregion
    }
    #endregion
}
