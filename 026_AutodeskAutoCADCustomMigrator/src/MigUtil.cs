using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security.Principal;

using Microsoft.Win32;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Static helpers for product paths, registry values and file cleanup shared by the migration
    /// code.
    /// </summary>
    public class MigUtil
    {
        /// <summary>       
        /// Tests whether specified expression is true.
        /// </summary>
        /// <param name="expression">Ensure this expression is true. </param>        
        public static bool Verify(bool expression)
        {
            // Only passes the value through; it never asserts, logs or throws, so callers must
            // still branch on the result.
            return expression;
        }

        /// <summary>       
        /// Tests whether specified expression is true.
        /// </summary>
        /// <param name="expression">Ensure this expression is true. </param>        
        public static bool Verify(bool expression, string message)
        {
            // The message is ignored; the result is exactly the expression.
            return expression;
        }

        /// <summary>
        /// Returns "major.minor.build.private" of the entry assembly, or "0" when it can't be read,
        /// for example when GetEntryAssembly returns null under a host with no managed entry point.
        /// </summary>
        public static string GetExecutingAssemblyFileVersion()
        {
            try
            {
                string format = "{0}.{1}.{2}.{3}";

                // The entry assembly here is AdMigrator.exe
                //
                // We can't use Assembly.GetExecutingAssembly() here because the executing assembly
                // is AdMigLib.dll which is not console application any more
                //  
                // If we use Assembly.GetExecutingAssembly(), we always get the
                // file version information of AdMigLib.dll.
                //
                FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
                return String.Format(format, ver.FileMajorPart, ver.FileMinorPart,
                    ver.FileBuildPart, ver.FilePrivatePart);

            }
            catch (Exception)
            {
                return "0";
            }
        }

        /// <summary>
        /// A missing file counts as success, so this returns true when there was nothing to delete.
        /// </summary>
        public static bool DeleteFile(string fileFullPath, bool bThrowOnFailed)
        {
            try
            {
                if (File.Exists(fileFullPath))
                {
                    File.Delete(fileFullPath);
                }

            }
            catch
            {
                // With bThrowOnFailed set, the original exception is rethrown with its stack
                // intact; otherwise the failure shows only as false.
                if (bThrowOnFailed)
                    throw;
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes a directory
        /// </summary>
        /// <param name="direcotry">The path of a folder to be deleted</param>
        /// <param name="deleteReadOnly">Delete readonly file if true.</param>
        /// <param name="throwOnFailed">Whether throw exception if operation failed</param>
        /// <returns>Boolean indicates whether operation succeeded</returns>
        public static bool DeleteDirectory(string direcotry, bool deleteReadOnly,
            bool throwOnFailed)
        {
            try
            {
                if (Directory.Exists(direcotry))
                {
                    // Directory.Delete fails on read-only files, so those flags are cleared first
                    // when deleteReadOnly is set.
                    if (deleteReadOnly)
                    {
                        String[] files = Directory.GetFiles(direcotry, "*.*",
                            SearchOption.AllDirectories);
                        foreach (String file in files)
                        {
                            FileInfo fi = new FileInfo(file);
                            if (fi.IsReadOnly)
                            {
                                fi.IsReadOnly = false;
                            }
                        }
                    }

                    // Recursive delete; a directory that does not exist still returns true.
                    Directory.Delete(direcotry, true);
                }
            }
            catch
            {
                if (throwOnFailed)
                    throw;
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the flag indicating the specified path is network path or not.
        /// test network path won't work 
        /// </summary>
        /// <param name="path">A path</param>
        /// <returns>boolean value</returns>
        public static bool IsNetworkPath(string path)
        {
            string root = Path.GetPathRoot(path);

            // Assumption: all root path in our product should be of form "E:\" or "E:\\" which means
            // one drive with one or two back slashes.If the root path is written in \\machine-name\share
            // or with mapped drive which can't be resolved by DriveInfo ,then the path must be misconfigured.
            //
            if (root == null || root.Length != 3)
                return true;

            // DriveInfo reports a mapped drive letter as Network, which catches mapped shares that
            // passed the length check.
            DriveInfo driver = new DriveInfo(root);
            if (driver.DriveType == DriveType.Network)
                return true;

            return false;
        }

        /// <summary>
        /// Returns the desired string type registry value for the registry key
        /// </summary>
        /// <param name="regKey">registry key instance</param>
        /// <param name="sRegVal">name of registry value</param>
        /// <returns>the registry value if retrieved the registry value successfully. Otherwise return null.
        /// </returns>
        public static string GetSafeRegString(RegistryKey regKey, String sRegVal)
        {
            object value = null;
            String retVal = null;

            if (regKey == null)
                return retVal;

            value = regKey.GetValue(sRegVal);

            if (value != null)
                retVal = value.ToString();

            return retVal;
        }

        /// <summary>
        /// Strips off the string 'Wow6432Node' from the registry key on x64
        /// </summary>
        /// <param name="RootRegKey"></param>
        /// <returns></returns>
        public static String StripWOWFromCURegKey(String RootRegKey)
        {
            String retVal = RootRegKey;

            // Stip off Wow6432Node in registry tree
            //
            int pos = retVal.IndexOf("Wow6432Node");
            // The removed length of 12 covers "Wow6432Node" (11 characters) plus the backslash
            // that follows it. Only the first occurrence is removed, and the match is
            // case-sensitive.
            if (pos != -1)
                retVal = retVal.Remove(pos, 12);

            return retVal;
        }

        /// <summary>
        /// Fills prodInfo from a key path such as "Software\Autodesk\AutoCAD\R16.5\ACAD-A001:409".
        /// It returns false on malformed input, but fields set before the failure stay set.
        /// </summary>
        public static bool GetProductInfoFromRegistryString(string productReg,
            ProductInfo prodInfo)
        {
            try
            {
                // Example of sub registry string for option 2008   
                //Software\Autodesk\AutoCAD\R11.0\ACAD-7033:419
                //
                // Example of sub registry string for option 2008   
                // Software\Wow6432Node\Autodesk\AutoCAD\R16.5\ACAD-A001:409
                //
                string[] info = productReg.Split(new char[] { '\\' }, 6);

                // Find whether Wow6432Node is included. Wow6432Node exists
                // typically from x64 platform
                //
                if (string.Compare(info[1], "Wow6432Node", true,
                    System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    prodInfo.m_product = info[3];
                    prodInfo.m_version = info[4];
                }
                else
                {
                    prodInfo.m_product = info[2];
                    prodInfo.m_version = info[3];
                }

                // The leading "R" is dropped before parsing; "R16.5" becomes 16.5. Invariant
                // culture keeps "." as the decimal separator on every locale.
                double dVersion = Convert.ToDouble(prodInfo.m_version.Remove(0, 1),
                    System.Globalization.CultureInfo.InvariantCulture);

                prodInfo.m_dVersion = dVersion;

                // The detail fields below are filled only when the path has exactly five parts, or
                // six with Wow6432Node. A shorter path still returns true with only product and
                // version set.
                if ((string.Compare(info[1], "Wow6432Node", true,
                    System.Globalization.CultureInfo.InvariantCulture)) != 0
                        && (info.GetLength(0) == 5) ||
                    (string.Compare(info[1], "Wow6432Node", true,
                    System.Globalization.CultureInfo.InvariantCulture)) == 0
                        && (info.GetLength(0) == 6))
                {
                    // This folder is for 2005 and later product
                    //
                    string langRegKey = (string.Compare(info[1], "Wow6432Node", true,
                        System.Globalization.CultureInfo.InvariantCulture) == 0) ? info[5] :
                        info[4];

                    int iFirstHypen = langRegKey.IndexOf('-');
                    int iSecondColon = langRegKey.IndexOf(':');

                    // Requires "ID-TAG:LANG" with the hyphen before the colon; otherwise the
                    // method returns false.
                    if (iFirstHypen == -1 || iSecondColon == -1 || iFirstHypen > iSecondColon)
                        return false;

                    // For "ACAD-A001:409": productId is "ACAD", the tag text is "A001", and
                    // productTag becomes "01".
                    prodInfo.m_productId = langRegKey.Substring(0, iFirstHypen).ToUpper();

                    // The lower group case produc tag such as aa is possible, so we use
                    // upper space string for fitting all case.
                    //
                    // Bonus10.06.61223
                    // Construction10.06.61223
                    //
                    String sProdTag = langRegKey.Substring(iFirstHypen + 1,
                        iSecondColon - iFirstHypen - 1);

                    // When the tag is not 4 characters long, its last character is padded with
                    // "0"; "AutoCAD" gives "0D".
                    if (sProdTag.Length != 4)
                    {
                        // We should have sProdTag length equal to 4,but
                        // there are some products, such as Autocad Z satellite
                        // which has its language value as "AutoCAD" , so we
                        // allow the following dirty work around for getting
                        // the product tag for such a kind of product.
                        //
                        prodInfo.m_productTag = "0" +
                            sProdTag[sProdTag.Length - 1].ToString();
                    }
                    else
                    {
                        prodInfo.m_productTag = sProdTag.Substring(sProdTag.Length - 2);
                    }

                    prodInfo.m_productName = GetProductName(productReg);

                    // GetProductLanguageFolder() will return the current product's UI language, 
                    // instead of the language associated with "productReg".But the current product 
                    // should be the only product being parsed here.
                    //
                    prodInfo.m_languagefolder = GetProductLanguageFolder();
                    // languageTag is everything after the colon, "409" in the example above.
                    prodInfo.m_languageTag = langRegKey.Substring(iSecondColon + 1);

                    prodInfo.m_regRootKey = productReg;

                    // GetAppInstallDir returns null when the key is missing.
                    prodInfo.m_installDir = GetAppInstallDir(productReg);
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (System.FormatException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns an empty string, never null, when the key or its ProductName value is absent.
        /// </summary>
        public static string GetProductName(string RootRegKey)
        {
            RegistryKey rootkey = Registry.LocalMachine.OpenSubKey(RootRegKey);
            String value = null;
            if (rootkey != null)
            {
                value = GetSafeRegString(rootkey, "ProductName");
                rootkey.Close();
            }

            if (value == null)
                value = "";

            return value;
        }

        /// <summary>
        /// The key is opened under HKLM; a missing key returns null. ACADLocation
        /// is preferred and Location is the fallback. A non-null result always ends with "\".
        /// </summary>
        public static String GetAppInstallDir(String RootRegKey)
        {
            RegistryKey rootkey = Registry.LocalMachine.OpenSubKey(RootRegKey);
            if (rootkey == null)
                return null;
            object value = rootkey.GetValue("ACADLocation");
            if (value == null)
            {
                value = rootkey.GetValue("Location");
            }

            rootkey.Close();

            if (value == null)
                return null;

            // validate the result string by appending the trailing '\\'
            // so that we could get rid of the dependency on appended '\\' in raw string 
            //
            string sFolder = value.ToString();
            if (!sFolder.EndsWith("\\"))
                sFolder = sFolder + "\\";
            return sFolder;
        }

        public static String GetUserDataCacheFolder(string rootRegKey)
        {
            string installDir = GetAppInstallDir(rootRegKey);
            // A null install directory makes Path.Combine throw ArgumentNullException.
            return Path.Combine(installDir, "UserDataCache");
        }

        public static string GetRoamableRootFolder(String RootRegKey)
        {
            // The per-user key lives under HKCU, where the Wow6432Node segment does not apply, so
            // it is stripped first.
            RegistryKey rootkey = Registry.CurrentUser.OpenSubKey(StripWOWFromCURegKey(RootRegKey));
            if (rootkey == null)
            {
                return null;
            }

            object value = rootkey.GetValue("RoamableRootFolder");
            rootkey.Close();

            if (value == null)
            {
                // When RoamableRootFolder is not set, the install folder stands in for it.
                return GetAppInstallDir(RootRegKey);
            }
            else
            {
                // validate the result string by appending the trailing '\\'
                // so that we could get rid of the dependency on appended '\\' in raw string 
                string RootForder = value.ToString();
                if (!RootForder.EndsWith("\\"))
                    RootForder = RootForder + "\\";
                return RootForder;
            }
        }

        public static string GetAllUsersFolder(String RootRegKey)
        {
            // A missing HKCU key is treated like a missing value and falls back below.
            RegistryKey rootkey = Registry.CurrentUser.OpenSubKey(
                StripWOWFromCURegKey(RootRegKey));

            object value = null;
            if (rootkey != null)
            {
                value = rootkey.GetValue("AllUsersFolder");
                rootkey.Close();
            }

            if (value != null)
            {
                // validate the result string by appending the trailing '\\'
                // so that we could get rid of the dependency on appended '\\' in raw string 
                string AllUsersForder = value.ToString();
                if (!AllUsersForder.EndsWith("\\"))
                    AllUsersForder = AllUsersForder + "\\";
                return AllUsersForder;
            }

            // A good guess for AllUsersFolder folder if the AllUserFolder isn't explicitly
            // set in regsitry
            //
            return GetAllUsersFolderByRoamableRoot(RootRegKey);
        }

        private static string GetAllUsersFolderByRoamableRoot(string RootRegKey)
        {
            string commonAppDataFolder = Environment.GetFolderPath(
                Environment.SpecialFolder.CommonApplicationData);

            // RoamableRootFolder registry entry of the specific product. By default
            // this folder is per-user path and is under Application Data folder.
            //
            string productAppDataFolder = GetRoamableRootFolder(RootRegKey);

            // Product-specific per-user AppData folder. We will all users folder by replacing
            // user AppData folder of CommonAppData
            //
            string userAppDataFolder = Environment.GetFolderPath(
                Environment.SpecialFolder.ApplicationData);

            // Normalize productAppDataFoder
            //
            try
            {
                // Normalizing lets the prefix test below match paths that contain ".." or "/". On
                // failure the raw value is kept.
                productAppDataFolder = Path.GetFullPath(productAppDataFolder);
            }
            catch (Exception)
            {
            }

            if (productAppDataFolder == null)
                return null;

            // This is an ordinal, case-sensitive substring search, so a difference in case makes
            // the mapping fall back.
            int index = productAppDataFolder.IndexOf(userAppDataFolder);

            // If the RoamableRootFolder is outside of user's appdata folder, which is not typical case
            // fallback to the RoamableRootFolder returned by GetRoamableRootFolder
            //
            if (index == -1 || productAppDataFolder.Length <= userAppDataFolder.Length + 1)
            {
                return GetRoamableRootFolder(RootRegKey);
            }

            string relativeFolder = productAppDataFolder.Substring(
                index + userAppDataFolder.Length + 1);

            return Path.Combine(commonAppDataFolder, relativeFolder);
        }

        public static String GetLocalRootFolder(String RootRegKey)
        {
            RegistryKey rootkey = Registry.CurrentUser.OpenSubKey(
                StripWOWFromCURegKey(RootRegKey));
            // A missing HKCU key or a missing value returns null.
            if (rootkey == null)
                return null;
            object value = rootkey.GetValue("LocalRootFolder");
            rootkey.Close();

            if (value == null)
                return null;

            // validate the result string by appending the trailing '\\'
            // so that we could get rid of the dependency on appended '\\' in raw string 
            //
            string RootForder = value.ToString();
            if (!RootForder.EndsWith("\\"))
                RootForder = RootForder + "\\";
            return RootForder;
        }

        public static String GetTempFolder()
        {
            //
            // Asssume that the temp folder isn't changed to other place by end
            // user.
            //
            return Path.GetTempPath();
        }

        public static String GetVerifiedRootKeyFromIni()
        {
            return IdentityIniParser.GetVerifiedRootKey();
        }

        /// <summary>
        /// Always return the language code of the current AutoCAD product that is running
        /// This works correctly in the following scenarios:
        ///  1. There is only one version of AutoCAD installed in the system
        ///  2. Migration is done by run the AdMigrator.exe command line
        ///  3. The product UI language of AutoCAD doesn't change from version to version.
        /// </summary>
        /// <returns></returns>
        public static String GetProductLanguageFolder()
        {
            // The returned pointer belongs to userdata.dll and is only read here, never freed. The
            // language comes from the running product, not from any registry root.
            IntPtr strPtr = NativeMethods.acudGetProductUILanguage();
            return Marshal.PtrToStringAuto(strPtr);
        }

        /// <summary>
        /// Get the product Language by the root registry.
        /// After 2012,the LangId in the root key,last value of the root key, is changed to 2057(i.e., 0x0809,English UK).
        ///              to get the real UI language,we read from the registry "InstalledUILanguages".
        /// </summary>
        /// <param name="RootRegKey"></param>
        /// <returns>Language String</returns>
        /// <remarks>
        /// Current implementation of InstalledUILanguages (as of 2015) will only fall back from en-US to en-GB if the UI MUI package can't be found, 
        /// even though the user has English (UK) as the first preference.
        /// so if the UI fall back from en-US to en-GB in the future , the following code will breaks.</remarks>
        public static string GetProductLanguageFolder(string RootRegKey)
        {
            const string registryPathFormat = @"{0}\{1}";
            const string installedUILanguagesFormat = "InstalledUILanguages";
            const string defaultInstalledLanguage = @"en-US";
            // An empty name reads the key's default value.
            const string regKeyUILanguage = @"";

            // Read in the InstalledUILanguages subtree of the specified root
            string uiLanguageKeyPath = string.Format(registryPathFormat, RootRegKey, installedUILanguagesFormat);

            RegistryKey uilanguageRegKey = Registry.LocalMachine.OpenSubKey(uiLanguageKeyPath);
            if (uilanguageRegKey == null)
                return null;

            // Returns the default value of the subtree, or en-US if it is not set.
            return (string)uilanguageRegKey.GetValue(regKeyUILanguage, defaultInstalledLanguage);
        }
    }
}
