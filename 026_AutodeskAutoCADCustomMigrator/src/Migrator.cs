/*
 * Finds earlier product releases in the registry that a newer destination release can migrate
 * from, and reads or writes per-user profile settings under HKEY_CURRENT_USER: default and current
 * profile, workspace name, migration flags, icon folder, and support and texture search paths.
 * Migrator holds the destination ProductInfo built by GetInstalledAppList, and destProductInfo and
 * SetHasMigrated read it later, so that call must come first. Most helpers are static, take a
 * registry path, pass it through MigUtil.StripWOWFromCURegKey for current-user lookups, and open
 * and close their own keys. PGPFileMigrator parses source and destination alias files into
 * name/value collections. It then appends to the destination each source alias that the
 * destination lacks or maps differently.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms;
using Autodesk.AutoCAD.Customization;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using Autodesk.AutoCAD.CustomMigrator.Properties;

namespace Autodesk.AutoCAD.CustomMigrator
{
    public class Migrator
    {
        public static bool m_bErrors= false;

        /// <summary>
        /// Read by destProductInfo and, through it, by SetHasMigrated; it stays null until
        /// GetInstalledAppList has run.
        /// </summary>
        private ProductInfo m_destProdInfo; //Initialized in GetInstalledAppList()
        /// <summary>
        /// SetHasMigrated reads its m_version when called with a value of 0, so it must be assigned
        /// before that call.
        /// </summary>
        public ProductInfo SourceProdInfo { get; set; }

        public ProductInfo destProductInfo()
        {
            return m_destProdInfo;
        }

        /// <summary>
        /// Lower bound for source versions in populateArrayList. For an LT destination,
        /// populateArrayList lowers it to 6.0 and MinCUIVersion to 10.0, and the change stays on
        /// this instance for later calls.
        /// </summary>
        public double MinProductVersion = 14.1;
        public double MinCUIVersion = 16.2;

        public Migrator()
        {
            // No op
        }
        /// <summary>
        /// A value of -1 means the static version is not yet known; constructing a
        /// CustomizationSection and reading again returns whatever that second read yields, and the
        /// instance itself is discarded.
        /// </summary>
        public static int ProductReleaseMajorVersion
        {
            get
            {
                int ver = CustomizationSection.CurrMajorVer;
                if (-1 == ver)
                {
                    CustomizationSection section = new CustomizationSection();
                    ver = CustomizationSection.CurrMajorVer;
                }
                return ver;
            }
        }
        /// <summary>
        /// Same lookup as ProductReleaseMajorVersion, but for the minor version.
        /// </summary>
        public static int ProductReleaseMinorVersion
        {
            get
            {
                int ver = CustomizationSection.CurrMinorVer;
                if (-1 == ver)
                {
                    CustomizationSection section = new CustomizationSection();
                    ver = CustomizationSection.CurrMinorVer;
                }
                return ver;
            }
        }
        
        //
        // DestRootKeyName is the root key name of the dest instance (i.e. m_MigratorDlg.RootKeyName)
        //
        public ArrayList GetInstalledAppList(string DestRootKeyName)    // All previous product versions/localizations.
        {
            //
            // Gets all apps that may be migrated
            // DestRootKeyName is the root key name of the dest instance (i.e. m_MigratorDlg.RootKeyName)
            // returns an array of ProductInfo Structures
                        
            m_destProdInfo = new ProductInfo();
            // On a parse failure the method returns null rather than an empty list, so callers
            // must test for null before using the result.
            if ( !MigUtil.GetProductInfoFromRegistryString( DestRootKeyName, m_destProdInfo ))
                    return null;
            // Fail if fails to get product info from DestRootKeyName

            ArrayList installedApps = new ArrayList();

	        // Splits on backslashes into at most five parts, and the path needs at least two of
	        // them for parts[1]. For example, "S\\V\\P\\R\\X" gives rootKey "S\\V" and appKeyRoot
	        // "S\\V\\" plus m_product.
	        string[] parts    = DestRootKeyName.Split(new char[] {'\\'},5);
	        string rootKey    = parts[0] + "\\" + parts[1];
            string appKeyRoot = rootKey + "\\" + m_destProdInfo.m_product;

            populateArrayList(installedApps, appKeyRoot);

            // In some cases the migration is executed on 64-bit machine but AutoCAD is installed in "Wow6432Node" key (64-bit OS but 32-bit AutoCAD)
            // So, populate our installed AutoCAD list from this location as well.
            appKeyRoot = parts[0] + @"\Wow6432Node\" + parts[1] + @"\" + m_destProdInfo.m_product;

            // The second pass appends to the same list. Nothing here removes an entry that is
            // registered under both the normal node and the Wow6432Node node.
            populateArrayList(installedApps, appKeyRoot);
              
         return installedApps;
        }
        // 1. Get installed products that are older than the destination product.
        //    
        // 2. Filter out products that do not match current language/lcid/locale
        public void populateArrayList(ArrayList installedApps, string srcRootKey)
        {
            // Do this everytime because it can change during the login session
            RegistryKey hklmAppKey = Registry.LocalMachine.OpenSubKey(srcRootKey);
            // A missing product node simply adds nothing to the list.
            if(null == hklmAppKey)
                    return;
            if(this.m_destProdInfo.isLT)
            {
                    MinProductVersion = 6.0;
                    MinCUIVersion = 10.0;
            }
    
            RegistryKey allUsersAppVerKey;
            RegistryKey allUsersAppLocKey;
            RegistryKey currUserAppVerKey;

            // Each subkey name under the product node is treated as a release and parsed into a
            // ProductInfo from its full path; names that do not parse are skipped.
            string[] val = hklmAppKey.GetSubKeyNames();       // product

            string[] subitems; 
            string localeName = "";
            foreach( string spriteAppVer in val )   
            {
                ProductInfo hklmAppVer = new ProductInfo();
                if(!(MigUtil.GetProductInfoFromRegistryString(srcRootKey+"\\"+spriteAppVer, hklmAppVer) )) 
                        continue;
                // Only strictly older releases within the lower bound qualify. With a destination
                // of 24.0, a source of 23.1 is kept, while 24.0 (equal) and 14.0 (below 14.1) are
                // dropped.
                if(hklmAppVer.m_dVersion >= m_destProdInfo.m_dVersion )
                        continue;
                if(hklmAppVer.m_dVersion < MinProductVersion )
                        continue;
                // The release must also exist under the current user; this key is opened only to
                // test that it exists and is closed right away.
                currUserAppVerKey = Registry.CurrentUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(srcRootKey)+"\\"+spriteAppVer);

                if(null == currUserAppVerKey)    // product version exists in CU?
                    continue;
                currUserAppVerKey.Close();

                //Process product 
                allUsersAppVerKey = Registry.LocalMachine.OpenSubKey(srcRootKey+"\\"+spriteAppVer);

                if(null == allUsersAppVerKey )        
                    continue;

                // Subkeys of a release are the candidate locale or product-type entries.
                subitems = allUsersAppVerKey.GetSubKeyNames();          // product x version 

                foreach( string spriteAppLoc in subitems )                 // locale nn or app type
                    {
                        ProductInfo hklmAppLoc = new ProductInfo();

                        // A name must contain a '-' somewhere before a ':'. "R-ZZ:0000" passes,
                        // while "AB:1-2" (':' first) and "ABC" (neither character) are skipped.
                        int indexProd = spriteAppLoc.IndexOf('-');  // the spriteAppLoc must at least be ex-XMP:2052.
                        int indexLocale = spriteAppLoc.IndexOf(':');    // while ex. R-ZZ:0000, X means any word.

                        if(-1 == indexProd || -1 == indexLocale || indexProd > indexLocale)
                            continue;
                        if(!(MigUtil.GetProductInfoFromRegistryString(srcRootKey+"\\"+spriteAppVer+"\\"+spriteAppLoc, hklmAppLoc) )) 
                            continue;

                        {    // read from dest instance <HKLM>\<app>\<release>\<special_productID>\<productTag>
                            //  if productId (=<special_productID>) and productTag (=<productTag>) are equal to destined ones, and the language matches, then
                            // add the product with its display name.
                            // So, check product id and product informal tag, instead of using just product name.
                            bool shouldMigrateProduct = false;
                            // When the destination language tag equals this fixed value, the
                            // language test passes and the destination's product tag is compared
                            // with itself. That leaves the product id as the only test that
                            // decides.
                            if (m_destProdInfo.m_languageTag == "24242424")
                            {
                                localeName = m_destProdInfo.m_productTag;
                                shouldMigrateProduct = true;
                            }
                            else
                            {
                                // Otherwise the candidate's product tag and language tag must both
                                // equal the destination's.
                                localeName = hklmAppLoc.m_productTag;
                                shouldMigrateProduct = hklmAppLoc.m_languageTag.Equals(m_destProdInfo.m_languageTag);
                            }
                            if (m_destProdInfo.idEquals(hklmAppLoc.m_productId) && localeName.Equals(m_destProdInfo.m_productTag) && shouldMigrateProduct)
                            {
                                // Reopens the candidate's own key through the m_regRootKey that
                                // the parse filled in, only to read its language string.
                                allUsersAppLocKey       = Registry.LocalMachine.OpenSubKey(hklmAppLoc.m_regRootKey);

                                if(null != allUsersAppLocKey)
                                {
                                    // Language is preferred; LangAbbrev is read only when Language
                                    // is absent.
                                    string thisLang = MigUtil.GetSafeRegString(allUsersAppLocKey, "Language");
                                    if(null == thisLang)
                                        thisLang = MigUtil.GetSafeRegString(allUsersAppLocKey, "LangAbbrev");
                                    allUsersAppLocKey.Close();
                                    // A matched candidate with a null or blank product name is not
                                    // added.
                                    if(null != hklmAppLoc.m_productName && hklmAppLoc.m_productName.Trim().Length > 0)
                                    {
                                        // With product name "Foo" and language "English", the
                                        // display name becomes "Foo - English". A name already
                                        // ending in "english", in any letter case, gets no suffix.
                                        if(null != thisLang && hklmAppLoc.m_productName.EndsWith(thisLang, StringComparison.OrdinalIgnoreCase) == false)
                                        {
                                            hklmAppLoc.m_displayName    = hklmAppLoc.m_productName + " - " + thisLang;
                                        }
                                        // Covers the case where no suffix was added, so every
                                        // added entry has a display name.
                                        if(String.IsNullOrEmpty(hklmAppLoc.m_displayName))
                                        {
                                            hklmAppLoc.m_displayName = hklmAppLoc.m_productName;
                                        }
                                        installedApps.Add(hklmAppLoc);
                                    }
                                }
                            }
                        }           
                    }       // locale nn
                allUsersAppVerKey.Close();
            }               // product
            hklmAppKey.Close();
            return;
        }

        /// <summary>
        /// Returns the default value of the current-user Profiles key, which
        /// GetCurrentProfileRegKey also treats as the current profile name, or an empty string when
        /// it is unset. The Profiles key must exist.
        /// </summary>
        public static string GetDefaultProfile(string RootRegKey)
        {
            RegistryKey profilesKey = Registry.CurrentUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(RootRegKey) + "\\Profiles");

            string defaultProfile = profilesKey.GetValue("", string.Empty).ToString();
            profilesKey.Close();
            return defaultProfile;
        }

        /// <summary>
        /// A null ProfileName selects FixedProfile\\General instead of a named profile. Any failure
        /// gives null. The parent key is closed here, while the returned General key belongs to the
        /// caller, which must close it.
        /// </summary>
        public static RegistryKey GetProfileGeneralRegKey(string RootRegKey, string ProfileName, bool bWritable)
        {
            RegistryKey keyProfile = null;
            RegistryKey keyGeneral = null;
            string subPath = null;
            
            if (ProfileName == null)
                subPath = "FixedProfile\\General";
            else
                subPath = ("Profiles\\" + ProfileName + "\\General");
            
            try
            {
                keyProfile = Registry.CurrentUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(RootRegKey), bWritable);
                keyGeneral = keyProfile.OpenSubKey(subPath, bWritable);            
            }
            catch (System.Exception)
            {
                keyGeneral = null;
            }
            finally
            {
                if (keyProfile != null)
                    keyProfile.Close();
            }

            return keyGeneral;

        }
        /// <summary>
        /// Resolves the current profile name from the default value of Profiles, then opens that
        /// profile. Any exception gives null. The two parent keys are closed in finally, and the
        /// caller must close the returned key.
        /// </summary>
        public static RegistryKey GetCurrentProfileRegKey(string RootRegKey, bool bWritable)
        {
            RegistryKey key = null;
            RegistryKey profilesKey = null;
            RegistryKey profKey = null;
            try
            {
                key = Registry.CurrentUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(RootRegKey), bWritable);
                profilesKey = key.OpenSubKey("Profiles", bWritable);
				
				// determine current profile name
				string currentProfileName = (string)profilesKey.GetValue(string.Empty, string.Empty);
				
				// get unnamed profile name that is shown in UI
				if (string.IsNullOrEmpty(currentProfileName))
				{
					// An empty registry name falls back to the localized unnamed-profile string,
					// which is then used as the subkey name.
					AdMigratorResources resman = new AdMigratorResources();
					currentProfileName = resman.GetString("UNNAMED_PROFILE_FULL_NAME");
				}
				
				// open key for current profile
                profKey = profilesKey.OpenSubKey(currentProfileName, bWritable);

            }
            catch (System.Exception)
            {}
            finally
            {
                if (key != null)
                    key.Close();
                if (profilesKey != null)
                    profilesKey.Close();
            }

            return profKey;
        }
        /// <summary>
        /// Reads WSCURRENT from the current profile's General key. A null profile key from
        /// GetCurrentProfileRegKey makes the OpenSubKey call throw, so it ends in the catch and
        /// returns an empty string.
        /// </summary>
        public static string GetCurrentProfileWorkspaceName(string RootRegKey)
        {
            RegistryKey profKey = null;
            RegistryKey genKey = null;

            try
            {
                profKey = GetCurrentProfileRegKey(RootRegKey, false);
                genKey = profKey.OpenSubKey("General", false);
                return (string)genKey.GetValue("WSCURRENT", string.Empty);

            }
            catch (System.Exception)
            { return string.Empty; }
            finally
            {
                if (profKey != null)
                    profKey.Close();
                if (genKey != null)
                    genKey.Close();
            }
        }

        /// <summary>
        /// Writes the name twice: as WorkspaceNameAtProfileSave on the current profile key and as
        /// WSCURRENT under its General key. Returns false on any exception, and the first value may
        /// already be written when the second write fails.
        /// </summary>
        public static bool SetProfileWorkspaceName(string RootRegKey, string profile, string strWorkspaceName)
        {
            RegistryKey profKey = null;
            RegistryKey genKey = null;

            try
            {
                profKey = GetCurrentProfileRegKey(RootRegKey, true);
                profKey.SetValue("WorkspaceNameAtProfileSave", strWorkspaceName);

                genKey = profKey.OpenSubKey("General", true);
                genKey.SetValue("WSCURRENT", strWorkspaceName);
                return true;
            }
            catch (System.Exception)
            { return false; }
            finally
            {
                if (profKey != null)
                    profKey.Close();
                if (genKey != null)
                    genKey.Close();
            }

        }


        /// <summary>
        /// Returns false for a missing key, a missing value, a non-integer value, or the values 1
        /// and 2; any other integer, such as 0, gives true. After SetMigrationSuppressed writes 2,
        /// this still reports false.
        /// </summary>
        public static bool HasMigrated(string RootRegKey)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(RootRegKey));
            if (key == null)
                return false;
            object val = key.GetValue("AutoMigrate");
            key.Close();
            //if value not retrieved or is other than integer assume it's True and return
            //because we do not want to regress to serial migrations
            if ((val == null) || (!(val is int)))
                return false;
            int autoMigrateVal = (int)val;
            if ((autoMigrateVal == 1) || (autoMigrateVal == 2))
                return false;
                
            return true;
        }

        /// <summary>
        /// The destination's current-user key must already exist, because it is opened for writing
        /// and not created. The Customization subkey is created when missing. A value of 0 stores
        /// the source version as MigrationPath, and any other value stores an empty string.
        /// </summary>
        public static void SetHasMigrated(Migrator migrator, int iValue)
        {
            string destRegRoot = migrator.destProductInfo().m_regRootKey;

            RegistryKey key = Registry.CurrentUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(destRegRoot),true);
            key.SetValue("AutoMigrate", iValue);
            key.Close();

            RegistryKey ckey = Registry.CurrentUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(destRegRoot) + @"\Customization", true);

            if (ckey == null)
            {
                ckey = Registry.CurrentUser.CreateSubKey(MigUtil.StripWOWFromCURegKey(destRegRoot) + @"\Customization");

            }
            if (ckey == null)
                return;
            ckey.SetValue("MigrationPath", iValue == 0 ? migrator.SourceProdInfo.m_version :"");
            ckey.Close();
        }


        /// <summary>
        /// The product's current-user key must already exist, because it is opened and not created.
        /// </summary>
        public static void SetMigrationSuppressed(string productRegKey)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(productRegKey), true))
            {
                key.SetValue("AutoMigrate", 2);
            }
        }
        /// <summary>
        /// Reads IconFilePath from the profile's General Configuration key. Exceptions are
        /// swallowed, and result keeps whatever it held at that point, which may be null.
        /// </summary>
        public static string GetProfileCustomIconPath(string profileRegKey, string productRegRoot)
        {
            RegistryKey profileCfgKey = null;
            string result = null;
            try
            {
                if (!String.IsNullOrEmpty(profileRegKey))
                {
                    profileCfgKey = Registry.CurrentUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(profileRegKey) + "\\General Configuration");
                    if (profileCfgKey != null)
                    {
                        // A value that is not a string reads as null through "as", so it triggers
                        // the default-folder fallback just as a missing value does.
                        result = profileCfgKey.GetValue("IconFilePath", string.Empty) as string;
                    }
                }
                // if icon path is either null or empty, use the default icons folder
                if (String.IsNullOrEmpty(result) && !String.IsNullOrEmpty(productRegRoot))
                {
                    string roamableRoot = MigUtil.GetRoamableRootFolder(productRegRoot);
                    result = Path.Combine(roamableRoot, @"support\icons");
                }    
            }
            catch (System.Exception)
            { }
            finally
            {
                if (profileCfgKey != null)
                    profileCfgKey.Close();
            }

            return result;
        }
        /// <summary>
        /// Collects one icon path per profile and skips later paths that differ only in letter
        /// case. Because profiles without their own path fall back to the same default folder, that
        /// folder is listed at most once.
        /// </summary>
        public static IList<string> GetAllProfileCustomIconPaths(string productRegRoot)
        {
            IList<string> result = new List<string>();
            string[] profileNames = ProfileUtil.GetProfiles(productRegRoot);
            foreach (string name in profileNames)
            {
                string profileRegKey = productRegRoot + "\\Profiles\\" + name;
                string path = GetProfileCustomIconPath(profileRegKey,productRegRoot);
                if (!String.IsNullOrEmpty(path))
                {
                    if (!result.Contains(path, StringComparer.OrdinalIgnoreCase))
                        result.Add(path);
                }
            }
            return result;
        }

        //
        // Get support file search paths, only for the specified profile.
        public static IList<string> GetProfileSupportFileSearchPaths(bool isACAD, string profileRegKey)
        {
            // isACAD picks the value name: ACAD when true, Support otherwise. A missing General
            // key, a missing value, or any exception yields an empty list.
            RegistryKey profKey = null;
            IList<string> paths = new List<string>();
            try
            {
                string mapPathEntry = "ACAD";
                if (!isACAD)
                {
                    mapPathEntry = "Support";
                }
                profKey = Registry.CurrentUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(profileRegKey) + "\\General");
                if (profKey == null)
                {
                    // The profile has no General key, so there are no paths to read.
                    return paths;
                }
                object filePaths = profKey.GetValue(mapPathEntry);
                profKey.Close();
                
                if (filePaths == null)
                {
                    return paths;
                }

                // The value is converted to text and split at ';' into at most 100 pieces, with
                // any remainder left in the last piece; empty pieces are dropped.
                string pathsString = filePaths.ToString();
                // split string by ';' between multiple paths
                string [] pathArray = pathsString.Split(new char[]{';'}, 100, StringSplitOptions.RemoveEmptyEntries);
                // "C:\\a;;c:\\A;D:\\b;" splits into C:\\a, c:\\A and D:\\b. The case-insensitive
                // Distinct then keeps C:\\a and D:\\b, each in the spelling seen first.
                paths = pathArray.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            }
            catch (System.Exception)
            { } 
            return paths;
        } 

        //
        // Get support file search paths, for all the profiles
        public static IList<string> GetAllProfileSupportFileSearchPaths(bool isACAD, string productRegRoot)
        {
            // Builds the union of all profiles' paths in order of first appearance, comparing
            // paths without regard to letter case.
            IList<string> result = new List<string>();
            // Process all profiles

            string [] profileNames = ProfileUtil.GetProfiles(productRegRoot);
            foreach(string name in profileNames)
            {
                string profileRegKey = productRegRoot + "\\Profiles\\" + name;
                IList<string> mergedSearchPaths = Migrator.GetProfileSupportFileSearchPaths(isACAD, profileRegKey);
                foreach (string path in mergedSearchPaths)
                {
                    if (!result.Contains(path,StringComparer.OrdinalIgnoreCase))
                        result.Add(path);
                }
            }
            return result;
        }

        // Read a ';' separated list of paths from the profile's General key
        private static IList<string> GetProfileMultiplePaths(string productRegRoot, string profileName, string keyValName)
        {
            // The General key comes from GetProfileGeneralRegKey, where a null profile name means
            // the fixed profile, and "using" disposes it. A non-string value reads as null and
            // gives an empty list, the same as a missing value.
            IList<string> paths = new List<string>();
            try
            {
                using (var key = Migrator.GetProfileGeneralRegKey(productRegRoot, profileName, false))
                {
                    if (key == null)
                    {
                        return paths;
                    }
                
                    string strPaths = key.GetValue(keyValName, string.Empty) as string;
                    if (string.IsNullOrEmpty(strPaths))
                    {
                        return paths;
                    }

                    // split multiple paths 
                    string [] pathArray = strPaths.Split(new char[] { ';' }, 100, StringSplitOptions.RemoveEmptyEntries);

                    paths = pathArray.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                }
            }
            catch (System.Exception)
            { } 
            return paths;
        } 

        // Get texture map search paths, only for the specified profile.
        public static IList<string> GetProfileTextureMapSearchPaths(string productRegRoot, string profileName)
        {
            // Texture search paths are stored in the AVEMAPS value.
            return GetProfileMultiplePaths(productRegRoot, profileName, "AVEMAPS");
        }

        //
        // Get texture map search paths, for all the profiles
        public static IList<string> GetAllProfileTextureMapSearchPaths(string productRegRoot)
        {
            // Concatenates every profile's paths and removes duplicates once at the end, ignoring
            // letter case and keeping the order of first appearance.
            IList<string> paths = new List<string>();
            string [] profileNames = ProfileUtil.GetProfiles(productRegRoot);
            if (profileNames == null)
            {
                // If there is no valid profile, return directly
                return paths;
            }
            foreach(string name in profileNames)
            {
                IList<string> temPaths = Migrator.GetProfileTextureMapSearchPaths(productRegRoot, name);
                foreach (string path in temPaths)
                {
                    paths.Add(path);
                }
            }
            // remove duplicated entries
            return paths.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// A FileName that already exists as given is returned unchanged. Otherwise the profile's
        /// support paths are tried in order.
        /// </summary>
        public static string FindFirstProfileSupportFile(bool isACAD, string FileName, string profileRegKey)
        {
            if(File.Exists(FileName))
                return FileName;
            IList<string> mergedSearchPaths = Migrator.GetProfileSupportFileSearchPaths(isACAD, profileRegKey);
            return SearchFirstFile(FileName, mergedSearchPaths);

        }

        /// <summary>
        /// Searches with no excluded locations.
        /// </summary>
        public static string SearchFirstFile(string FileName, IList<string> searchLocations)
        {
            return Migrator.SearchFirstFile(FileName, searchLocations, null);            
        }

        //
        // Search the given locations for a file (FileName)
        // Locations listed in excludedSearchLocations are skipped.
        public static string SearchFirstFile(string FileName, IList<string> searchLocations, IList<string> excludedSearchLocations)
        {
            // Returns the first existing location\\FileName in list order, or null. For example,
            // with locations C:\\x and C:\\y and C:\\x excluded, only C:\\y\\FileName is checked.
            // NotSupportedException also yields null, and other exceptions propagate.
            try
            {
                if (File.Exists(FileName))
                    return FileName;

                // Process all paths in the distinct list of paths
                foreach (string currPath in searchLocations)
                {
                    //
                    // If the path is excluded, skip it.
                    if (excludedSearchLocations != null && excludedSearchLocations.Contains(currPath, StringComparer.OrdinalIgnoreCase))
                        continue;
                    // The location and file name are joined with a single backslash.
                    string fileLocation = currPath + "\\" + FileName;
                    if(File.Exists(fileLocation))
                    {
                        return fileLocation;
                    }
                }               
            }
            catch (NotSupportedException)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// The default profile name comes from GetDefaultProfile, and the profile key path is built
        /// as root\\Profiles\\name\\ before searching that profile's support paths.
        /// </summary>
        public static string FindFirstDefaultSupportFile(bool isACAD, string FileName, string RootRegKey )
        {
            string defaultProfile = Migrator.GetDefaultProfile(RootRegKey);
            string defaultRegKey = RootRegKey + @"\Profiles\" + defaultProfile + @"\";
            return FindFirstProfileSupportFile(isACAD, FileName, defaultRegKey);
        }
        /// <summary>
        /// Returns the folder of the first match. When nothing is found, it falls back to "Support"
        /// appended straight onto the roamable root folder, with no separator added between them.
        /// </summary>
        public static string FindDefaultSupportFileDir(bool isACAD, string FileName, string RootRegKey)
        {
            string defaultProfile = Migrator.GetDefaultProfile(RootRegKey);
            string defaultRegKey = RootRegKey + @"\Profiles\" + defaultProfile + @"\";
            string mapFile = FindFirstProfileSupportFile(isACAD, FileName, defaultRegKey);
            if(null != mapFile)
                return Path.GetDirectoryName(mapFile);

            return MigUtil.GetRoamableRootFolder(RootRegKey) + @"Support";
        }
        /// <summary>
        /// Resolves the description through the enum member's name.
        /// </summary>
        public static string GetEnumDescription(Type type, Enum value)
        {
            return GetEnumDescription(type, value.ToString());
        }
        /// <summary>
        /// name must be a field of type that GetField can find, such as an enum member name. The
        /// DescriptionAttribute text is used as a resource key, and the localized string is
        /// returned. With no attribute, the name itself is returned.
        /// </summary>
        public static string GetEnumDescription(Type type, string name)
        {
            FieldInfo fi = type.GetField(name);
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length == 0)
                return name;
            
            //Return the description within a resource file
            AdMigratorResources resman = new AdMigratorResources();
            return resman.GetString(attributes[0].Description);

        }
        
    }


    //////////////////////////////////////////////////////////////////////////

    public class PATFileMigrator : FileMigrator
    {
        /// <summary>
        /// Adds no state or overrides, so FileMigrator's behavior applies as is.
        /// </summary>
        public PATFileMigrator()
        {
        }
    }

    //////////////////////////////////////////////////////////////////////////

    public class PGPFileMigrator : FileMigrator
    {
        /// <summary>
        /// Source entries form the low-priority list and destination entries the high-priority
        /// list. MatchFileEncoding can change encodingDest by ref, and appended lines use that
        /// encoding. Returns the commands whose aliases were appended.
        /// </summary>
        public override StringCollection MigrateFile(string srcPgpFile, string destPgpFile)
        {
            Encoding encodingSrc;
            Encoding encodingDest;
            NameValueCollection lowPriorityList = PopulateNameValueCollection(srcPgpFile, out encodingSrc);
            NameValueCollection highPriorityList = PopulateNameValueCollection(destPgpFile, out encodingDest);

            bool bConverted = MatchFileEncoding(encodingSrc, ref encodingDest, destPgpFile);

            return CompareAndAppendNewValues(lowPriorityList, highPriorityList, destPgpFile, encodingDest);
        }

        /// <summary>
        /// For each source command whose alias is missing from, or differs in, the destination
        /// list, appends "command,      alias" to the destination file and records the command. For
        /// example, source CIRCLE,*C against destination CIRCLE,*CI appends "CIRCLE,      *C".
        /// </summary>
        private StringCollection CompareAndAppendNewValues(NameValueCollection oldList, NameValueCollection newList, string newFileName, Encoding encoding)
        {
            char[] sep = new char[] { ',' };

            string line;
            string lastString = "";
            string oldAlias = "";
            string newAlias = "";
            string anyWord = "";
            StringCollection strColNewCommands = new StringCollection();

            // Reads the whole file only to learn its last line. If that line is non-empty, a line
            // break is written before appending, so new entries start on their own line.
            StreamReader srNew = new StreamReader(newFileName, true);
            while ((line = srNew.ReadLine()) != null)
            {
                lastString = line;
            }
            srNew.Close();

            // Opens the file in append mode with the encoding chosen by MigrateFile.
            StreamWriter sw = new StreamWriter(newFileName, true, encoding);
            if (lastString.Length > 0)
                sw.WriteLine();

            ICollection keyArray = oldList.AllKeys;
            foreach (string key in keyArray)
            {
                if (newList[key] == null || (newList[key] != null && !oldList[key].Equals(newList[key])))
                {
                    // NameValueCollection joins repeated keys' values with commas, so a command
                    // listed twice reads as "*A,*B". These loops keep the text after the last
                    // comma, which here is "*B".
                    line = oldList[key] == null ? "" : oldList[key];
                    foreach (string s in line.Split(sep))
                    {
                        anyWord = s == null ? "" : s;
                    }
                    oldAlias = anyWord == null ? "" : anyWord;
                    line = newList[key] == null ? "" : newList[key];
                    foreach (string s in line.Split(sep))
                    {
                        anyWord = s == null ? "" : s;
                    }
                    newAlias = anyWord == null ? "" : anyWord;
                    // Only the last aliases are compared, so equal last aliases suppress output
                    // even when the joined strings differ.
                    if (!oldAlias.Equals(newAlias))
                    {
                        strColNewCommands.Add(key);
                        sw.Write(key);
                        sw.WriteLine(",      " + oldAlias);
                    }
                }
            }
            sw.Flush();
            sw.Close();
            return strColNewCommands;
        }
        /// <summary>
        /// Parses "command,*alias" lines. Lines starting with ';', lines of two characters or
        /// fewer, lines whose second token lacks '*', and lines with a third non-empty token are
        /// skipped; empty tokens are ignored. "LINE,,*L" adds LINE→*L, but "LINE,L" and "LINE,*L,x"
        /// add nothing. An unreadable file gives an empty list and Encoding.Default.
        /// </summary>
        private NameValueCollection PopulateNameValueCollection(string Filename, out Encoding streamEncoding)
        {
            NameValueCollection nvColList = new NameValueCollection();

            streamEncoding = Encoding.Default;
            StreamReader srRead;
            try
            {
                // The byte-order mark, when present, overrides the default encoding.
                srRead = new StreamReader(Filename, System.Text.Encoding.Default, true);
            }
            catch
            {
                return nvColList;
            }

            char[] sep = new char[] { ',' };
            string line, command = "", alias = "";
            string anyWord = "";
            int i;
            int isNewCommand = 0;
            while ((line = srRead.ReadLine()) != null)
            {
                line = line.Trim();
                if (!line.StartsWith(";") && line.Length > 2)
                {
                    i = 0;
                    isNewCommand = 0;
                    foreach (string s in line.Split(sep))
                    {
                        if (s == null)
                            break;
                        anyWord = s.Trim();
                        if (anyWord != null && anyWord.Length > 0 && !anyWord.Equals(","))
                        {
                            i++;
                            if (i == 1)
                            {
                                command = anyWord;
                            }
                            else if (i == 2 && anyWord.StartsWith("*"))
                            {
                                alias = anyWord;
                                isNewCommand = 1;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    if (i == 2 && isNewCommand == 1)
                    {

                        nvColList.Add(command, alias);
                    }

                }
            }
            // Read only after the whole file has been consumed, so it reflects any encoding
            // detected from a byte-order mark.
            streamEncoding = srRead.CurrentEncoding;
            srRead.Close();

            return nvColList;
        }
    }
}
