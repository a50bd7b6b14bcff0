using System;
using System.Text;
using System.IO;

using Microsoft.Win32;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Utility method for profile and profile sharing in 2008 and later products.
    /// </summary>
    public class ProfileUtil
    {
        public const string ProfilesDirectory = "Profiles";                     // Key: Product (2008.1) registry
        public const string ProfilesRegistryTree = @"Profiles";                 // Key: Product (2008.1) registry, always under current user
        public const string ProfilesStorageRegistryKey = @"ProfileStorage";     // Key: Product\Profiles registry
        public const string FixedProfileStorageFile = @"FixedProfile.aws";      // The value file for key @"Local Root Folder"\PerProductFiles
        public const string ProfileStorageFileName = @"Profile.aws";            // The value file for key Product\Profiles\<Profile Name>
        public const string ProfileStorageFileExtension = @".aws";              // The value file for key @"Local Root Folder"\PerProductFiles

        #region Profile from the Registry

        public static string[] GetProfiles(string RootRegKey)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(
                RootRegKey) + "\\" + ProfilesRegistryTree))
            {
                if (key == null)
                    return null;

                return key.GetSubKeyNames();
            }
        }


        /// <summary>
        /// Only the characters listed below are removed; other characters that
        /// Path.GetInvalidFileNameChars reports stay. A name made only of these characters becomes
        /// empty.
        /// </summary>
        public static string StripInvalidCharsFromProfileName(string profileName)
        {
            // File system doesn't allow the character \/:*?"<>| in the file name. strip the 
            // characters from them
            //
            string invalidFilenameChars = "\\/:*?\"<>|";
            foreach (char c in invalidFilenameChars)
                profileName = profileName.Replace(c.ToString(), String.Empty);

            return profileName;
        }

        /// <summary>
        /// Convert a profile name to fully qualified profile storage file name. By default 
        /// each profile is saved into its own subfolder under the Roaming folder. Each profile
        /// consists of a subfolder. The folder name is the profile name. The file Profile.aws
        /// stores information about the profile.
        /// </summary>
        /// <param name="profileName"></param>
        /// <returns></returns>
        public static string ProfileNameToStorageFullName(string profileName)
        {
            // The result is relative, "<name>\Profile.aws", for example "My:Profile" gives
            // "MyProfile\Profile.aws".
            return Path.Combine(
                    StripInvalidCharsFromProfileName(profileName),
                    ProfileStorageFileName);
        }

        /// <summary>
        /// Given a profile name, return the full path of the profile storage file (.aws).
        /// The value is read from the "ProfileStorage" registry value, or the default
        /// profile storage file is returned if it is not set.
        /// </summary>
        /// <param name="regRootKey"></param>
        /// <param name="profileName"></param>
        /// <returns></returns>
        public static string GetProfileStorageFile(string regRootKey,
            string profileName)
        {
            string awsFile = GetProfileStorageFileFromRegistry(regRootKey,
                profileName);

            // An empty registry value means the default profile storage
            // Support\Profiles\<ProfileName>\Profile.aws
            //
            if (String.IsNullOrEmpty(awsFile))
            {
                awsFile = GetDefaultProfileStorageFile(regRootKey, profileName);
            }

            return awsFile;
        }

        public static string GetDefaultProfileStorageFile(string regRootKey,
            string profileName)
        {
            // Gives RoamableRoot\Support\Profiles\<name>\Profile.aws. A null roamable root makes
            // Path.Combine throw.
            return Path.Combine(
                Path.Combine(
                    MigUtil.GetRoamableRootFolder(regRootKey),
                    "Support\\Profiles"),
                ProfileNameToStorageFullName(profileName));
        }

        public static string GetProfileStorageFileFromRegistry(string regRootKey,
            string profileName)
        {
            using (RegistryKey key = Migrator.GetProfileGeneralRegKey(regRootKey,
                profileName, false))
            {
                if (key != null)
                {
                    object value = key.GetValue(ProfilesStorageRegistryKey, null);
                    if (value != null)
                        return value.ToString();
                }
            }

            return null;
        }

        public static void SetProfileStorageFileToRegistry(string regRootKey,
            string profileName, string storageFileFullName)
        {
            using (RegistryKey key = Migrator.GetProfileGeneralRegKey(regRootKey,
                profileName, true))
            {
                // If the profile key cannot be obtained, the write is silently skipped.
                if (key != null)
                    key.SetValue(ProfilesStorageRegistryKey, storageFileFullName);
            }
        }

        #endregion

        #region Profile from ShippedProfile

        /// <summary>
        /// Returns the shipped profile storage file 
        /// Support\Profiles\UNNAMED_PROFILE\Profile.aws
        /// under the UserDataCache\<product> folder
        /// </summary>
        /// <param name="regRootKey"></param>
        /// <returns></returns>
        public static string GetShippedProfileStorageFile(string regRootKey)
        {
            string userDataCacheFolder = MigUtil.GetUserDataCacheFolder(regRootKey);
            // GetUserDataCacheFolder throws rather than returning empty when the install directory
            // is unknown, so this empty check only covers a non-null result.
            if (!String.IsNullOrEmpty(userDataCacheFolder))
            {
                string profileName =
                    new AdMigratorResources().GetString("UNNAMED_PROFILE");

                return Path.Combine(
                    Path.Combine(
                    userDataCacheFolder,
                    "Support\\Profiles"),
                    ProfileNameToStorageFullName(profileName));
            }
            else
                return String.Empty;
        }

        #endregion
    }
}
