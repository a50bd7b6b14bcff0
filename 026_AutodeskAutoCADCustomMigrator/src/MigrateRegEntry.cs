/*
 * Carries one registry key of a product profile under HKEY_CURRENT_USER from a source install to a
 * destination install, and copies the support files that the key's values point at.
 * WriteDestinationValue is the centre: for each value type and each known value name it decides
 * whether to skip, rewrite or copy the value, and for path strings that have a default location it
 * runs ProcessRegistryPaths to replace folders that cannot be used. GetFiles builds the list of
 * files a path value refers to. CopyFiles later takes that list, together with a parallel list of
 * where each file really is, and routes it to the copier for templates, shapes, textures, plot
 * files or plain files. The copiers log each copy or failure through the ProfileMigrator's logger,
 * set the global Migrator.m_bErrors flag on failure, and add counts and folders to the summary
 * report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using Microsoft.Win32;
using System.IO;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Class MigrateRegEntry.
    /// </summary>
    public class MigrateRegEntry : RegEntry
    {
        /// <summary>
        /// Holds no state of its own. The key name and product info go to RegEntry, whose NodeName,
        /// StringVal, DWordVal, ArrayVal and currentValueName are the state the methods below read
        /// and write.
        /// </summary>
        public MigrateRegEntry(string nodeName, ProductInfo prodInfo)
            : base(nodeName, prodInfo)
        {
        }

        /// <summary>
        /// Creates the destination entry.
        /// </summary>
        /// <returns>true if success, false otherwise</returns>
        internal override bool CreateDestinationEntry()
        {
            // A null NodeName means there is no key to create, so the call reports failure instead
            // of passing null to CreateSubKey.
            if (NodeName == null)
                return false;

            RegistryKey regCurUser = Registry.CurrentUser;
            // CreateSubKey opens the key if it already exists, or creates it together with any
            // missing parents under HKCU. The handle is only needed to confirm success, so it is
            // closed at once.
            RegistryKey newKey = regCurUser.CreateSubKey(NodeName);
            if (null != newKey)
            {
                newKey.Close();
                return true;
            }
            return false;
        }

        
        /// <summary>
        /// Deletes the destination entry.
        /// There is no return value.
        /// </summary>
        internal override void DeleteDestinationEntry()
        {
            // With no key name there is nothing to delete, so the method returns quietly.
            if (NodeName == null)
                return;
            RegistryKey regCurUser = Registry.CurrentUser;
            try
            {
                // The key is opened only to check that it exists; DeleteSubKeyTree then removes it
                // with all its values and subkeys. Both calls use the name after
                // MigUtil.StripWOWFromCURegKey, the same form the registry readers in this class
                // open.
                RegistryKey keyToDelete = regCurUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(NodeName));
                if (keyToDelete != null)
                    regCurUser.DeleteSubKeyTree(MigUtil.StripWOWFromCURegKey(NodeName));
            }
            catch (System.ArgumentException)
            {
            }
            catch (SystemException e)
            {
                // Any other system error, such as an access failure, is caught and formatted into
                // a message here. The method returns normally either way.
                string sMessage = string.Format("User does not have proper permission to write to this key. But they should because it is in HKCU. Name:{0} Msg:{1}",
                    NodeName, e.Message);
            }
            return;
        }

        /// <summary>
        /// Validates the source.
        /// </summary>
        /// <returns><c>true</c> if [is valid source] [the specified source value]; otherwise, <c>false</c>.</returns>
        internal override bool ValidateSource()
        {
            // A source entry is valid only when its key can be opened under HKCU. The handle is
            // closed straight away because only its presence matters.
            RegistryKey regCurUser = Registry.CurrentUser;
            RegistryKey keyToDelete = regCurUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(NodeName));
            if (keyToDelete == null)
                return false;
            keyToDelete.Close();
            return true;
        }

        /// <summary>
        /// Writes the destination value.
        /// </summary>
        /// <param name="profileMigrator">The profile migrator.</param>
        /// <param name="action">The action.</param>
        /// <returns><c>true</c> if [is valid destination value] [the specified destination value]; otherwise, <c>false</c>.</returns>
        internal override bool WriteDestinationValue(ProfileMigrator profileMigrator, RegWalker.RegEntryAction action)
        {
            // Without a key name nothing can be opened, so the write is refused with false.
            if (NodeName == null)
                return false;

            // rtn stays true for every value type the switch handles; only an unknown type sets it
            // to false.
            bool rtn = true;

            try
            {
                RegistryKey regCurUser = Registry.CurrentUser;
                // Opened with write access, because the cases below call SetValue on this handle
                // under currentValueName.
                RegistryKey newKey = regCurUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(NodeName), true);

                // defaultAction decides whether the value is written at the end of its case.
                // Ignore suppresses the write, while Migrate and Copy both lead to SetValue. Cases
                // that never change it keep Migrate, so their value is written.
                RegWalker.RegEntryAction defaultAction = RegWalker.RegEntryAction.Migrate;

                switch (CurrentValType)
                {
                    case ValType.String:
                        // Semicolon-separated path lists are rebuilt by HandleMultiPath, and the
                        // result replaces StringVal unless it is empty.
                        if (ProfileMigrator.IsMultiPath(this))
                        {
                            // An empty result means no usable path remained, and the value is then
                            // not written at all.
                            string multiPath = HandleMultiPath(profileMigrator);
                            // if we added default, but value is empty string, dont set.
                            // dont put empty multi-path value
                            if (multiPath.Length == 0)
                                defaultAction = RegWalker.RegEntryAction.Ignore;
                            else
                                StringVal = multiPath;
                        }
                        else if (RegKeyMatch("Editor Configuration\\MainDictionary"))
                        {
                            // The main dictionary value is skipped when the source product is
                            // older than the release IsBeforeSpago tests for, and written
                            // otherwise.
                            if (profileMigrator.SrcProdInfo.IsBeforeSpago())
                                defaultAction = RegWalker.RegEntryAction.Ignore;
                            else
                                defaultAction = RegWalker.RegEntryAction.Migrate;
                        }
                        else if (RegKeyMatch("General\\WSCURRENT"))
                        {
                            // Applies only to sources before the IsBeforeIronman cut-off. A
                            // workspace name that SpecialHandleUtil recognises as a 2D workspace
                            // is renamed to Workspace2DNameAfterIronman; all other names pass
                            // through unchanged and are written.
                            if (profileMigrator.SrcProdInfo.IsBeforeIronman() && SpecialHandleUtil.Is2DWorkspace(StringVal))
                                StringVal = SpecialHandleUtil.Workspace2DNameAfterIronman;
                        }
                        else
                        {
                            // Any other string is treated as a possible file path and translated
                            // into the destination's layout. The translated form is compared below
                            // with the source value after its environment variables are expanded,
                            // and a difference is taken to mean that translation rewrote the path.
                            string translated = profileMigrator.TranslateFilePath(StringVal);

                            // if src and dest are not on the same machine, and the path points
                            // to the local machine (%rootfolder%), just use the default location.
                            if ((profileMigrator.SrcProdInfo.m_migrationType != ProductInfo.MigrationType.Machine)
                                && (!StringUtil.EqualsIgnoreCase(translated, _prodInfo.EnvVars.Expand(StringVal)))
                                )
                            {
                                // On a cross-machine migration, a path that translation changed is
                                // written only when the caller forces migration; otherwise the
                                // destination keeps its own value. Example: migration type not
                                // Machine, translated differs from the expanded StringVal, action
                                // is Migrate, so the result is Ignore and nothing is written.
                                if (action == RegWalker.RegEntryAction.ForceMigrate)
                                {
                                    defaultAction = RegWalker.RegEntryAction.Migrate;
                                    // Forced migration writes the translated path, even though it
                                    // was changed for another machine.
                                    StringVal = translated;
                                }
                                else
                                {
                                    defaultAction = RegWalker.RegEntryAction.Ignore;
                                }
                            }
                            else
                            {
                                // Reached when the source and destination share a machine, or when
                                // translation left the path unchanged. The destination product's
                                // default for this value is looked up under
                                // DestProdInfo.m_regRootKey. The cast expects that default to be a
                                // string or null.
                                string defaultValue = (string)profileMigrator.GetDefaultEntry(this, profileMigrator.DestProdInfo.m_regRootKey);

                                // A source value equal to the destination default, ignoring case,
                                // is not written, so the destination keeps its own default. Any
                                // other value is copied in its translated form.
                                if ((defaultValue != null) && (StringUtil.EqualsIgnoreCase(defaultValue, StringVal)))
                                    defaultAction = RegWalker.RegEntryAction.Ignore;
                                else
                                {
                                    defaultAction = RegWalker.RegEntryAction.Copy;
                                    StringVal = translated;
                                }
                            }
                        }

                        // Every string that is not ignored reaches this write, including
                        // multi-path, dictionary and workspace values.
                        if (defaultAction != RegWalker.RegEntryAction.Ignore)
                        {
                            // Paths are checked on disk only for values that have a default
                            // location in the destination profile's translation rules, because
                            // ProcessRegistryPaths puts that default in place of a bad folder.
                            if (GetDefaultFromFile(profileMigrator) != null)
                            {
                                ProcessRegistryPaths(profileMigrator);
                            }

                            // ProcessRegistryPaths may have just changed StringVal, so the value
                            // written here is the checked one.
                            newKey.SetValue(currentValueName, StringVal);
                        }
                        break;

                    case ValType.DWord:
                        if (RegKeyMatch("General\\DefaultFormatForSave"))
                        {
                            // The format conversion applies only when the source is full AutoCAD
                            // or LT. For any other source, defaultAction stays Migrate and the
                            // number is written unchanged.
                            if (profileMigrator.SrcProdInfo.isAcad || profileMigrator.SrcProdInfo.isLT)
                            {
                                // The warning text is formatted once with the destination product
                                // name. It is logged only when an R13 DWG or an R13/R14 DXF format
                                // is replaced below.
                                string ExceptionCase = ProfileMigrator.LocalResources.GetString("SAVE_FILE_FORMAT");
                                ExceptionCase = string.Format(ExceptionCase, profileMigrator.DestProdInfo.m_product);

                                // Each test pairs one DWG format with a release cut-off: if the
                                // saved format matches and the source predates that cut-off, the
                                // format is raised to k2018_dwg. Example: a source before the
                                // IsBeforeGator cut-off that saves as k2007_dwg ends up saving as
                                // k2018_dwg.
                                if (DWordVal == Convert.ToInt32(ProfileMigrator.FileFormat.k2013_dwg) && profileMigrator.SrcProdInfo.IsBeforeOmega())
                                {
                                    DWordVal = Convert.ToInt32(ProfileMigrator.FileFormat.k2018_dwg);
                                }
                                if (DWordVal == Convert.ToInt32(ProfileMigrator.FileFormat.k2010_dwg) && profileMigrator.SrcProdInfo.IsBeforeJaws())
                                {
                                    DWordVal = Convert.ToInt32(ProfileMigrator.FileFormat.k2018_dwg);
                                }
                                if (DWordVal == Convert.ToInt32(ProfileMigrator.FileFormat.k2007_dwg) && profileMigrator.SrcProdInfo.IsBeforeGator())
                                {
                                    DWordVal = Convert.ToInt32(ProfileMigrator.FileFormat.k2018_dwg);
                                }
                                if (DWordVal == Convert.ToInt32(ProfileMigrator.FileFormat.k2004_dwg) && profileMigrator.SrcProdInfo.IsBeforePostRio())
                                {
                                    DWordVal = Convert.ToInt32(ProfileMigrator.FileFormat.k2018_dwg);
                                }
                                if (DWordVal == Convert.ToInt32(ProfileMigrator.FileFormat.k2000_dwg) && profileMigrator.SrcProdInfo.IsBeforeRedDeer())
                                {
                                    DWordVal = Convert.ToInt32(ProfileMigrator.FileFormat.k2018_dwg);
                                }

                                // R13 DWG is replaced with k2000_dwg whatever the source release.
                                // The change is logged both to the text log and as an error
                                // element in the XML log.
                                if (DWordVal == Convert.ToInt32(ProfileMigrator.FileFormat.kR13_dwg))
                                {
                                    DWordVal = Convert.ToInt32(ProfileMigrator.FileFormat.k2000_dwg);

                                    profileMigrator.Logger.Log2File(ExceptionCase);
                                    profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.Error, ExceptionCase);
                                }
                                // Either the R13 or the R14 DXF format becomes k2000_dxf, with the
                                // same logging.
                                if (DWordVal == Convert.ToInt32(ProfileMigrator.FileFormat.kR13_dxf) ||
                                    DWordVal == Convert.ToInt32(ProfileMigrator.FileFormat.kR14_dxf))
                                {
                                    DWordVal = Convert.ToInt32(ProfileMigrator.FileFormat.k2000_dxf);

                                    profileMigrator.Logger.Log2File(ExceptionCase);
                                    profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.Error, ExceptionCase);
                                }

                                // Copy marks the value as handled by this conversion; like
                                // Migrate, it still leads to the write at the end of the case.
                                defaultAction = RegWalker.RegEntryAction.Copy;
                            }
                        }
                        else if (RegKeyMatch("General\\NoStartUpDialog"))
                        {
                            RegistryKey regCUKey = Registry.CurrentUser;
                            // NodeName is already the destination profile's General key.
                            // NoStartUpDialog itself is never written; only UseStartUpDialog = 0
                            // is set on the destination profile.
                            string profilesStartUpKey = NodeName;
                            RegistryKey newStartUpKey = regCUKey.OpenSubKey(MigUtil.StripWOWFromCURegKey(profilesStartUpKey), true);
                            // If the General key does not exist in the destination, nothing is
                            // written, and the value is still ignored.
                            if (newStartUpKey != null)
                            {
                                // if src was migrated with startup dialog, then it will get us to the nav settings
                                // dialog on next run.
                                newStartUpKey.SetValue("UseStartUpDialog", 0);
                                newStartUpKey.Close();
                            }
                            defaultAction = RegWalker.RegEntryAction.Ignore;
                        }
                        else if (RegKeyMatch("General Configuration\\Use TODAY as Startup dialog"))
                        {
                            RegistryKey regCUKey = Registry.CurrentUser;
                            // The sibling General key is found by cutting NodeName at its last
                            // backslash. Example: ...\Profiles\P1\General Configuration becomes
                            // ...\Profiles\P1\General.
                            string generalStartKey = NodeName.Substring(0, NodeName.LastIndexOf('\\')) + "\\General";
                            RegistryKey regGeneralKey = regCUKey.OpenSubKey(MigUtil.StripWOWFromCURegKey(generalStartKey), true);
                            // UseStartUpDialog is set to 1 only if the General key has no such
                            // value yet. An existing setting, such as the 0 written by the
                            // NoStartUpDialog case if that case ran first, is therefore kept. The
                            // TODAY value itself is never written.
                            if ((null != regGeneralKey)
                                && (null == regGeneralKey.GetValue("UseStartUpDialog")))
                            {
                                regGeneralKey.SetValue("UseStartUpDialog", 1);
                                regGeneralKey.Close();
                            }
                            defaultAction = RegWalker.RegEntryAction.Ignore;
                        }
                        else if (RegKeyMatch("Editor Configuration\\UcsIconSize") &&
                            profileMigrator.SrcProdInfo.IsBeforeHammer())
                        {
                            // Icon sizes from sources before the IsBeforeHammer cut-off are mapped
                            // piecewise onto the newer scale: below 5 gives 5, the ranges 5 to 12
                            // and 13 to 95 each use a straight line, and above 95 gives 95.
                            // Traced: 5 gives 5.0 and so 5, 12 gives 50.0 and so 50, 13 gives
                            // about 50.54 and so 51, and 95 gives 95.0 and so 95. The two lines
                            // therefore join without a gap.
                            int newDwordVal = 0;
                            if (DWordVal < 5)
                                newDwordVal = 5;
                            else if (DWordVal <= 12)
                            {
                                // translate from 2010 to 2011
                                double dblVal = 6.428571428571429 * DWordVal - 27.142857142857142D;
                                newDwordVal = (int)Math.Round(dblVal, 0);
                            }
                            else if (DWordVal <= 95)
                            {
                                // translate from 2010 to 2011
                                double dblVal = 0.5421686746987951 * DWordVal + 43.493975903614455D;
                                newDwordVal = (int)Math.Round(dblVal, 0);
                            }
                            else
                                newDwordVal = 95;
                            DWordVal = newDwordVal;
                        }

                        // Only the two start-up dialog values are ignored. UcsIconSize and DWORDs
                        // not listed above keep Migrate or Copy and are written.
                        if (defaultAction != RegWalker.RegEntryAction.Ignore)
                            newKey.SetValue(currentValueName, DWordVal);
                        break;

                    case ValType.Binary:
                        // Binary data is written exactly as stored in ArrayVal, with no
                        // translation and no special cases.
                        newKey.SetValue(currentValueName, ArrayVal);
                        break;

                    default:
                        // Any other value type is not written, and the call reports false; the key
                        // is still closed below.
                        rtn = false;
                        break;
                }
                newKey.Close();
            }
            catch (SystemException e)
            {
                // A system error from opening or writing the key lands here and ends processing of
                // this value. rtn keeps the value it had before the error.
                string sMessage = string.Format("User does not have proper permission to write to this key. But they should because it is in HKCU. Name:{0} Msg:{1}",
                    currentValueName, e.Message);
            }

            return rtn;
        }

        /// <summary>
        /// Processes the registry paths.
        /// </summary>
        /// <param name="profileMigrator">The profile migrator.</param>
        internal void ProcessRegistryPaths(ProfileMigrator profileMigrator)
        {
            // Save the original value
            string srcRegPath = StringVal;

            // newPath gathers the accepted folders in input order. For multi-path values it
            // becomes the new StringVal at the end of the method.
            StringCollection newPath = new StringCollection();
            string[] paths = null;
            bool bAddedDefault = false;

            // This is the default location from the destination profile's translation rules.
            // Environment variables in it are expanded with this entry's product variables, so it
            // can be compared with, and stored alongside, expanded paths.
            string sDefaultPath = GetDefaultFromFile(profileMigrator);
            if ((!string.IsNullOrEmpty(sDefaultPath)) && (sDefaultPath.Contains("%")))
            {
                sDefaultPath = this._prodInfo.EnvVars.Expand(sDefaultPath);
            }

            bool bPathValueIsMulti = ProfileMigrator.IsMultiPath(this);
            if (bPathValueIsMulti)
            {
                // Split keeps at most 100 parts, with the last part holding the rest of the
                // string, and drops empty entries. Example: C:\A;;D:\B; gives [C:\A, D:\B].
                paths = StringVal.Split(new char[] { ';' }, 100, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                // A single value is one path, treated as a file path; the loop reduces it to its
                // folder.
                paths = new string[] { StringVal };
            }

            // Each entry is checked and then kept, replaced by the default, or dropped. Entries
            // that IsAppBundleSupportPath accepts never reach newPath, so they are left out of a
            // rebuilt multi-path value.
            for (int i = 0; i < paths.Length; i++)
            {
                string path = paths[i];

                // logMsg is filled only by the branches that reject a path, and is logged once for
                // each rejected path.
                string logMsg = "";

                // Blank out empty entries
                if (path.Length > 0)
                {
                    // minimize the chance of workspace loads thinking app bundle webhelp path is valid, causing a modal msg to appear.
                    // The path is saved to registry as CIW-searchpath-0, not as a typical valid path. If product update
                    // changes the prefix from that to something else, this test wont work.
                    if (!profileMigrator.IsAppBundleSupportPath(path))
                    {
                        // make each path in the semicolon list valid
                        if (!bPathValueIsMulti)
                        {
                            // For a single value the file name is cut off, and only the folder is
                            // checked. Example: C:\Fonts\a.shx becomes C:\Fonts, while a bare
                            // a.shx yields an empty string and the entry is skipped.
                            path = Path.GetDirectoryName(path);
                            if (path.Length <= 0)
                                continue;
                        }

                        if (path.Contains("%"))
                        {
                            // Expansion happens before the root is examined, so a %var% path is
                            // judged by the drive it resolves to.
                            path = this._prodInfo.EnvVars.Expand(path);
                        }

                        // Any exception while this path is checked, for example from DriveInfo or
                        // Directory.Exists, is swallowed by the bare catch below. The path is then
                        // not added, and nothing is logged.
                        try
                        {
                            // Check that each path is good
                            DriveInfo drive = null;
                            bool bIsDup = false;

                            // 1. check to see if path points to delete drive 
                            // (or unavailable path, because it is a network path that is not currently available)
                            // delete drive = network, unformated, unmounted, etc
                            // change to default
                            // 2. check to see if path exists on a network drive
                            // not present at present time or lost
                            // change to default

                            // 3. if still not a good path
                            // if create path fails, then dont add it

                            bool isNetworkPath = false;
                            // The root decides the category. C:\Data has the root C:\ (length 3)
                            // and is classed by its drive type. C:Data has the root C: (length 2),
                            // a drive-relative form that is always rejected. \\server\share\x has
                            // a longer root and a relative path such as Data has an empty root;
                            // both are handled as network paths.
                            bool isPathInvalid = false;
                            bool hasNonDriveRoot = false;
                            string pathRoot = Path.GetPathRoot(path);
                            if (!string.IsNullOrEmpty(pathRoot) && pathRoot.Length == 3)
                            {
                                drive = new DriveInfo(pathRoot);
                                if (drive.DriveType == DriveType.Network)
                                {
                                    isNetworkPath = true;
                                }
                            }
                            else if (!string.IsNullOrEmpty(pathRoot) && pathRoot.Length == 2)
                            {
                                hasNonDriveRoot = true;
                            }
                            else
                            {
                                isNetworkPath = true;
                            }

                            if (hasNonDriveRoot)
                            {
                                isPathInvalid = true;
                                // Every rejection message is formatted with the same two
                                // arguments: the rejected path and the default that replaces it.
                                logMsg = ProfileMigrator.LocalResources.GetString("LOG_REGISTRY_INVALID_PATH_CHGD");
                                logMsg = String.Format(logMsg, path, sDefaultPath);
                            }
                            else if (isNetworkPath)
                            {
                                // A network or rootless path is accepted only if the folder exists
                                // now; no folder is created in this branch.
                                if (!Directory.Exists(path))
                                {
                                    isPathInvalid = true;
                                    logMsg = ProfileMigrator.LocalResources.GetString("LOG_REGISTRY_NETWORK_PATH_CHGD");
                                    logMsg = String.Format(logMsg, path, sDefaultPath);
                                }
                            }
                            else if (drive == null || drive.DriveType != DriveType.Fixed)
                            {
                                isPathInvalid = true;
                                logMsg = ProfileMigrator.LocalResources.GetString("LOG_REGISTRY_REMOVABLE_PATH_CHGD");
                                logMsg = String.Format(logMsg, path, sDefaultPath);
                            }
                            else if (!Directory.Exists(path))
                            {
                                try
                                {
                                    Directory.CreateDirectory(path);
                                }
                                catch (Exception)
                                {
                                    isPathInvalid = true;
                                    logMsg = ProfileMigrator.LocalResources.GetString("LOG_REGISTRY_FAILED_CREATING_PATH_CHGD");
                                    logMsg = String.Format(logMsg, path, sDefaultPath);
                                }
                            }

                            // Every invalid path is replaced by the single default location sDefaultPath.
                            // The default is added at most once, and not at all if an equal path
                            // (ignoring case) is already in the list. If sDefaultPath is empty, the bad
                            // path is simply dropped.
                            if (isPathInvalid)
                            {
                                if (!string.IsNullOrEmpty(sDefaultPath))
                                {
                                    if (!bAddedDefault)
                                    {
                                        foreach (string addedPath in newPath)
                                        {
                                            if (string.Compare(addedPath, sDefaultPath, true) == 0)
                                            {
                                                bAddedDefault = true;
                                                break;
                                            }
                                        }
                                        if (!bAddedDefault)
                                        {
                                            newPath.Add(sDefaultPath);
                                            bAddedDefault = true;
                                        }
                                    }
                                }
                                // The rejection is logged as an error even when there is no
                                // default and the path is simply dropped.
                                profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.Error, logMsg);
                            }
                            else
                            {
                                // Accepted paths are compared case-insensitively with those
                                // already kept, so C:\A and c:\a appear once, and the first
                                // spelling wins.
                                foreach (string addedPath in newPath)
                                {
                                    if (string.Compare(addedPath, path, true) == 0)
                                    {
                                        bIsDup = true;
                                        break;
                                    }
                                }
                                if (!bIsDup)
                                {
                                    newPath.Add(path);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // now combine all the strings back into a semicolon seperated string
            // Handle registry
            if (bPathValueIsMulti)
            {
                // A multi-path value is rebuilt from newPath: no entries give an empty string, one
                // entry stands alone, and several are joined with semicolons. Example: kept C:\A
                // plus the substituted default D:\Def gives C:\A;D:\Def.
                if (newPath.Count <= 0)
                {
                    StringVal = string.Empty;
                }
                else if (newPath.Count == 1)
                {
                    StringVal = newPath[0];
                }
                else
                {
                    // Append together its multipaths
                    StringBuilder newList = new StringBuilder(newPath[0]);
                    for (int i = 1; i < newPath.Count; i++)
                    {
                        newList.Append(";");
                        newList.Append(newPath[i]);
                    }
                    StringVal = newList.ToString();
                }
            }
            else
            {
                // A single value is replaced only when its one kept entry is the substituted
                // default. When the folder was accepted, StringVal keeps the full original value,
                // file name included, and not the folder that was checked.
                if ((newPath.Count == 1) & bAddedDefault)
                {
                    StringVal = newPath[0];
                }
                else
                {
                    if (StringVal.Contains("%"))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(string.Format("Old Value: {0}\n", srcRegPath));
                        sb.Append(string.Format("New Value: {0}\n", StringVal));
                        sb.Append(string.Format("Is Multi-Path: {0}\n", bPathValueIsMulti.ToString()));
                    }
                }
            }
            // End registry handle
        }

        /// <summary>
        /// Determines whether [is file path valid] [the specified target].
        /// </summary>
        /// <param name="profileMigrator">The profile migrator.</param>
        /// <param name="target">The target.</param>
        /// <returns><c>true</c> if [is file path valid] [the specified target]; otherwise, <c>false</c>.</returns>
        internal bool IsFilePathValid(ProfileMigrator profileMigrator, string target)
        {
            // Decides whether a destination file sits directly in a folder this entry names. For a
            // multi-path value, the file's folder must equal one listed entry, ignoring case; for
            // a single value, it must equal the folder of StringVal. Example: target C:\Tex\a.jpg
            // with StringVal C:\Tex;D:\Img returns true, while a file in C:\Tex\Sub returns false.
            // Entries are compared as stored, without expanding variables or trimming a trailing
            // backslash.
            if (ProfileMigrator.IsMultiPath(this))
            {
                string[] targetPaths = StringVal.Split(new char[] { ';' }, 100, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < targetPaths.Length; i++)
                {
                    if (targetPaths[i].Length != 0)
                    {
                        string targetString = targetPaths[i];
                        string targetDirectory = System.IO.Path.GetDirectoryName(target);
                        if (StringUtil.EqualsIgnoreCase(targetDirectory, targetString))
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                // For a single value both sides are reduced to folders, so StringVal is treated as
                // a file path here.
                string targetDirectory = System.IO.Path.GetDirectoryName(target);
                string targetString = System.IO.Path.GetDirectoryName(StringVal);

                if (StringUtil.EqualsIgnoreCase(targetDirectory, targetString))
                {
                    return true;
                }
            }
            // No match, including an empty multi-path list, gives false.
            return false;
        }

        /// <summary>
        /// Gets the default from file.
        /// </summary>
        /// <param name="profileMigrator">The profile migrator.</param>
        /// <returns></returns>
        internal string GetDefaultFromFile(ProfileMigrator profileMigrator)
        {
            // Without a destination profile or translation rules there is no default; the callers
            // then either skip the step or fall back to a fixed folder.
            if (profileMigrator.DestProfile == null || profileMigrator.DestProfile.TransRule == null)
                return null;

            // Rules are scanned in array order, and the first rule that has a DefaultLocation and
            // whose SrcRegKey matches this entry wins; a matching rule without a DefaultLocation
            // is passed over. The location is returned unexpanded, which is why callers pass it
            // through SourceExpand, TargetExpand or EnvVars.Expand.
            for (int i = 0; i < profileMigrator.DestProfile.TransRule.Length; i++)
            {
                MigrationAppProfileTransRule rule = profileMigrator.DestProfile.TransRule[i];
                if (rule.DefaultLocation != null && RegKeyMatch(rule.SrcRegKey))
                {
                    return rule.DefaultLocation;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the files.
        /// </summary>
        /// <param name="profileMigrator">The profile migrator.</param>
        /// <param name="sourceValue">The source value.</param>
        /// <param name="actualFilePaths">The actual file paths.</param>
        internal override void CopyFiles(ProfileMigrator profileMigrator, RegValuePair sourceValue, StringCollection actualFilePaths)
        {
            string sMessage = string.Empty;

            // filePaths holds the paths used to name and translate destinations, and
            // actualFilePaths holds where each file really is on disk. When a RegValuePair is
            // given, its Files list supplies the former. Both lists are read with the same index,
            // so they must be the same length and in the same order.
            StringCollection filePaths = actualFilePaths;

            if (sourceValue != null)
                filePaths = sourceValue.Files;

            // Textures
            if (RegKeyMatch("General\\AVEMAPS"))
            {
                // The loop runs over filePaths but reads actualFilePaths at the same index. A
                // missing source file is skipped without logging.
                for (int i = 0; i < filePaths.Count; ++i)
                {
                    try
                    {
                        if (!File.Exists(actualFilePaths[i]))
                        {
                            continue;
                        }

                        // destFileName starts as the source-form path, and is redirected and
                        // translated below.
                        String destFileName = filePaths[i];

                        //if equals %RoamableRootFolder%Textures replace with %AllUsersRootFolder%
                        String encode = profileMigrator.SrcProdInfo.EnvVars.Encode(filePaths[i]);
                        // Because this is an exact, case-insensitive match, it only catches an
                        // entry that is the Textures folder itself. A file inside that folder
                        // encodes to a longer string and keeps its roamable location.
                        if (StringUtil.EqualsIgnoreCase(encode, @"%RoamableRootFolder%Textures"))
                        {
                            destFileName = encode.Replace("%RoamableRootFolder%", "%AllUsersRootFolder%");
                        }

                        // Translation into the destination layout happens after the redirect, so a
                        // redirected folder is translated as well.
                        destFileName = profileMigrator.TranslateFilePath(destFileName);

                        // If the translated file would not land in a folder this entry lists, it
                        // is moved into the default location from the translation rules under its
                        // own file name. With no default, destFileName stays empty and the file is
                        // not copied.
                        if (!IsFilePathValid(profileMigrator, destFileName))
                        {
                            // Destination file path is not valid. Hopefully the file name is unique within the default location.
                            string fileName = System.IO.Path.GetFileName(destFileName);
                            destFileName = "";

                            String defaultLocation = GetDefaultFromFile(profileMigrator);
                            if (defaultLocation != null)
                            {
                                destFileName = defaultLocation + @"\" + fileName;
                            }
                        }

                        // The file is copied and logged only when a destination was found; the
                        // summary line names the source and the destination.
                        if (destFileName.Length > 0)
                        {
                            CachedFileCopier.Copy(actualFilePaths[i], destFileName, true);

                            sMessage = String.Format(ProfileMigrator.LocalResources.GetString("COPY_SUMMARY"), actualFilePaths[i], destFileName);
                            profileMigrator.Logger.Log2File(sMessage);
                            profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.FileCopy, sMessage);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one texture is logged and sets the global error flag, and
                        // the loop goes on with the next file.
                        sMessage = String.Format(ProfileMigrator.LocalResources.GetString("ERROR_FILE_IO"), ex.Message);

                        profileMigrator.Logger.Log2File(sMessage);
                        profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.Error, sMessage);
                        Migrator.m_bErrors = true;
                        continue;
                    }
                }
            }
            else if (RegKeyMatchPlotFiles())
            {
                // The plot keys are routed as a group, and CopyPlotFiles itself decides whether
                // plot files are wanted at all.
                CopyPlotFiles(profileMigrator, filePaths, actualFilePaths);
            }
            else if (RegKeyMatch("General\\TemplatePath"))
            {
                // sTemplatePathSrc and sTemplatePathDest record the folders of the first .dwt file
                // seen, for the summary report. iCopyCount counts only templates that were
                // actually copied.
                string sTemplatePathSrc = "";
                string sTemplatePathDest = "";
                int iCopyCount = 0;

                for (int i = 0; i < filePaths.Count; ++i)
                {
                    // Only copy drawing templates if checked, otherwise only copy sheet sets
                    string fileExtension = System.IO.Path.GetExtension(filePaths[i]).ToLower();
                    // The extension is lower-cased first, so .DWT matches too.
                    if (Equals(fileExtension, ".dwt"))
                    {
                        // The folders are captured from the first template even when template
                        // migration is off; they are reported only when at least one template was
                        // copied.
                        if (string.IsNullOrEmpty(sTemplatePathSrc))
                        {
                            sTemplatePathSrc = System.IO.Path.GetDirectoryName(actualFilePaths[i]);

                            string sTranslatedPath = profileMigrator.TranslateFilePath(filePaths[i]);
                            sTemplatePathDest = System.IO.Path.GetDirectoryName(sTranslatedPath);
                        }

                        if (profileMigrator.WillMigrateTemplateFiles)
                        {
                            // CopyTemplateFile returns false both on failure and for templates
                            // left alone because the destination already has them, so neither case
                            // is counted.
                            bool bFileCopied = CopyTemplateFile(profileMigrator, filePaths[i], actualFilePaths[i]);
                            if (bFileCopied)
                            {
                                iCopyCount++;
                            }
                        }
                    }
                    else
                    {
                        // Files that are not templates are copied whatever the template setting
                        // says, and they are not counted.
                        CopyGeneralFile(profileMigrator, filePaths[i], actualFilePaths[i]);
                    }
                }

                // When templates were chosen, the summary always reports the count, even zero; the
                // folders are added only for a non-zero count.
                if (profileMigrator.WillMigrateTemplateFiles)
                {
                    string summaryMsg = String.Format(ProfileMigrator.LocalResources.GetString("COPY_DRAWING_TEMPLATE_COUNT"), iCopyCount);
                    SummaryReportLogUtil.LogData.AddGeneralXMLElement(SummaryReportLogSection.DrawingTemplates, LogOperation.Message, SummaryReportLogCategory.MigrationItemCount, summaryMsg);

                    // Only log path information if not empty
                    if (iCopyCount > 0)
                    {
                        SummaryReportLogUtil.LogData.AddGeneralXMLElement(SummaryReportLogSection.DrawingTemplates, LogOperation.Message, SummaryReportLogCategory.FromPath, sTemplatePathSrc);
                        SummaryReportLogUtil.LogData.AddGeneralXMLElement(SummaryReportLogSection.DrawingTemplates, LogOperation.Message, SummaryReportLogCategory.ToPath, sTemplatePathDest);
                    }
                }
            }
            else if (RegKeyMatch("General\\ACAD") || RegKeyMatch("General\\Support"))
            {
                // Follows the same pattern as the template branch, for .shx shape files under the
                // ACAD or Support path. Shape files follow WillMigrateShapeFiles and are counted;
                // other files are always copied and are not counted.
                string sShapePathSrc = "";
                string sShapePathDest = "";
                int iCopyCount = 0;

                for (int i = 0; i < filePaths.Count; ++i)
                {
                    // Only copy shape files if checked.
                    string fileExtension = System.IO.Path.GetExtension(filePaths[i]).ToLower();
                    if (Equals(fileExtension, ".shx"))
                    {
                        if (profileMigrator.WillMigrateShapeFiles)
                        {
                            // Unlike the template branch, the folders here are captured only when
                            // shape migration is on.
                            if (string.IsNullOrEmpty(sShapePathSrc))
                            {
                                sShapePathSrc = System.IO.Path.GetDirectoryName(actualFilePaths[i]);

                                string sTranslatedForPath = profileMigrator.TranslateFilePath(filePaths[i]);
                                sShapePathDest = System.IO.Path.GetDirectoryName(sTranslatedForPath);
                            }

                            if (CopyGeneralFile(profileMigrator, filePaths[i], actualFilePaths[i]))
                            {
                                iCopyCount++;
                            }
                        }
                    }
                    else
                    {
                        CopyGeneralFile(profileMigrator, filePaths[i], actualFilePaths[i]);
                    }
                }

                if (profileMigrator.WillMigrateShapeFiles)
                {
                    string summaryMsg = String.Format(ProfileMigrator.LocalResources.GetString("COPY_SHAPEFILES_COUNT"), iCopyCount);
                    SummaryReportLogUtil.LogData.AddGeneralXMLElement(SummaryReportLogSection.Shapes, LogOperation.Message, SummaryReportLogCategory.MigrationItemCount, summaryMsg);

                    // Only log path information if not empty
                    if (iCopyCount > 0)
                    {
                        SummaryReportLogUtil.LogData.AddGeneralXMLElement(SummaryReportLogSection.Shapes, LogOperation.Message, SummaryReportLogCategory.FromPath, sShapePathSrc);
                        SummaryReportLogUtil.LogData.AddGeneralXMLElement(SummaryReportLogSection.Shapes, LogOperation.Message, SummaryReportLogCategory.ToPath, sShapePathDest);
                    }
                }
            }
            else
            {
                // Any other key copies each listed file to its translated location.
                CopyGeneralFiles(profileMigrator, filePaths, actualFilePaths);
            }
        }


        /// <summary>
        /// Keys the match print files.
        /// </summary>
        /// <returns><c>true</c> if the key is one of the plot file keys; otherwise, <c>false</c>.</returns>
        private bool RegKeyMatchPlotFiles()
        {
            // The three plot keys tested here are the same ones CopyPlotFiles dispatches on, so a
            // key that passes here reaches one of its branches.
            if (RegKeyMatch("General\\PrinterConfigDir"))
            {
                return true;
            }
            if (RegKeyMatch("General\\PrinterStyleSheetDir"))
            {
                return true;
            }
            if (RegKeyMatch("General\\PrinterDescDir"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the plot files.
        /// </summary>
        /// <param name="profileMigrator">The profile migrator.</param>
        /// <param name="comparePaths">The compare paths.</param>
        /// <param name="actualFilePaths">The actual file paths.</param>
        private void CopyPlotFiles(ProfileMigrator profileMigrator,
            StringCollection comparePaths,
            StringCollection actualFilePaths)
        {
            // When plot file migration was not chosen, nothing from the plot folders is copied,
            // and no shortcut or summary is produced.
            if (profileMigrator.WillMigratePlotFiles == false)
                return;

            // Printer Configuration Files
            if (RegKeyMatch("General\\PrinterConfigDir"))
            {
                CopyPrinterConfigFiles(profileMigrator, comparePaths, actualFilePaths);
            }

            // Plot Style Tables
            else if (RegKeyMatch("General\\PrinterStyleSheetDir"))
            {
                CopyPrinterStyleSheetFiles(profileMigrator, comparePaths, actualFilePaths);
            }

            // Publish Multiple Plots Files
            else if (RegKeyMatch("General\\PrinterDescDir"))
            {
                // PMP files need no special placement, so they go through the general copier,
                // which returns how many were copied.
                int iPMPCount = CopyGeneralFiles(profileMigrator, comparePaths, actualFilePaths);

                // Only attempt to log if destination directory does not exist (we can't tell where the files were copied to)
                if (!SummaryReportLogUtil.LogData.PlotFilesSections.DictLogElements.ContainsKey(SummaryReportLogSection.PMP))
                {
                    // The PMP summary is written only while the section has no entries, so a
                    // second call does not add a second count.
                    string summaryMsg = String.Format(ProfileMigrator.LocalResources.GetString("PMP_SUMMARY_WITHOUT_PATH"), iPMPCount);
                    SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PMP, LogOperation.Message, SummaryReportLogCategory.MigrationItemCount, summaryMsg);

                    // The summary folders are taken from the first listed file only; with an empty
                    // list, only the count is logged.
                    if (actualFilePaths.Count > 0)
                    {
                        string sSourcePath = System.IO.Path.GetDirectoryName(actualFilePaths[0]);
                        string sDestinationPath = profileMigrator.TranslateFilePath(comparePaths[0]);
                        sDestinationPath = System.IO.Path.GetDirectoryName(sDestinationPath);

                        SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PMP, LogOperation.Message, SummaryReportLogCategory.FromPath, sSourcePath);
                        SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PMP, LogOperation.Message, SummaryReportLogCategory.ToPath, sDestinationPath);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the printer config files.
        /// Create an 'Import plotter' shortcut and copy all pc3 files. But these pc3 files are not used by anything. Plot config strings
        /// in profile are plottercfg100, where number ranges 100-399. They are the result of the Add-A-Plotter wizard having copied 
        /// plotter files to some directory, associating that new number with them.
        /// There used to be a way for the user to import the plotters by clicking on the shortcut and getting redirected to the wizard.
        /// But that was probably more hassle then it was worth, and making a shortcut that will break for every user with an edited profile 
        /// is probably not a good idea. If a better way to do this comes along in the future, then no problems, copying pc3 files is not
        /// going to hurt anything.
        /// </summary>
        /// <param name="profileMigrator">The profile migrator.</param>
        /// <param name="comparePaths">The compare paths.</param>
        /// <param name="actualFilePaths">The actual file paths.</param>
        private void CopyPrinterConfigFiles(ProfileMigrator profileMigrator,
            StringCollection comparePaths,
            StringCollection actualFilePaths)
        {
            string sMessage = string.Empty;

            // The source folder is the rule's default location expanded with the source variables.
            // If that yields nothing, the plotters folder under the source product's roamable root
            // is used.
            string sConfigPathSrc = GetDefaultFromFile(profileMigrator); // looks in ini first

            sConfigPathSrc = profileMigrator.SourceExpand(sConfigPathSrc);

            // If not in ini look in the roamable root folder
            if (String.IsNullOrEmpty(sConfigPathSrc))
            {
                sConfigPathSrc = MigUtil.GetRoamableRootFolder(profileMigrator.SrcProdInfo.m_regRootKey) + "plotters";
            }

            // The destination folder is worked out the same way, but with TargetExpand and the
            // destination product's registry root.
            string sTranslatedConfigPathDest = profileMigrator.TargetExpand(GetDefaultFromFile(profileMigrator));
            if (String.IsNullOrEmpty(sTranslatedConfigPathDest))
            {
                sTranslatedConfigPathDest = MigUtil.GetRoamableRootFolder(profileMigrator.DestProdInfo.m_regRootKey) + "plotters";
            }

            // pc3 files go into a subfolder under the destination plotters folder. Its name is a
            // localized resource string formatted with this entry's product name, and the folder
            // is created if missing.
            string sConfigPathDest = sTranslatedConfigPathDest + "\\" + ProfileMigrator.LocalResources.GetString("PC3_FILES_DIR");
            sConfigPathDest = string.Format(sConfigPathDest, _prodInfo.m_productName);

            if (!Directory.Exists(sConfigPathDest))
                Directory.CreateDirectory(sConfigPathDest);

            // create shortcut for running AddPlWiz.exe again for new product
            // Create the shortcut file paths
            try
            {
                // A Windows Script Host shortcut to the destination product's AddPlWiz.exe is
                // saved into that subfolder, using the same executable for its icon. It is inside
                // the same try as the copy loop, so a failure here skips all copying and goes to
                // the outer catch.
                IWshRuntimeLibrary.IWshShell wsh = (IWshRuntimeLibrary.IWshShell)new IWshRuntimeLibrary.WshShell();
                IWshRuntimeLibrary.IWshShortcut shortcutLink = (IWshRuntimeLibrary.IWshShortcut)wsh.CreateShortcut(
                    sConfigPathDest + "\\" + ProfileMigrator.LocalResources.GetString("ADD_PLOT_WIZARD_LNK") + ".lnk");

                shortcutLink.TargetPath = MigUtil.GetAppInstallDir(profileMigrator.DestProdInfo.m_regRootKey) + "AddPlWiz.exe";
                shortcutLink.Description = "Autodesk Hardcopy Add-A-Plotter Wizard";
                shortcutLink.WorkingDirectory = sConfigPathDest;
                shortcutLink.IconLocation = MigUtil.GetAppInstallDir(profileMigrator.DestProdInfo.m_regRootKey) + "AddPlWiz.exe, 0";
                shortcutLink.Save();

                // copy files from source to destination
                int iPC3Count = 0;
                // Each pc3 file is copied flat into the subfolder under its own file name,
                // whatever folder it came from. Files that no longer exist are skipped silently.
                for (int i = 0; i < comparePaths.Count; ++i)
                {

                    try
                    {
                        if (!File.Exists(actualFilePaths[i]))
                        {
                            continue;
                        }

                        string sConfigFilePathDest = sConfigPathDest + "\\" + System.IO.Path.GetFileName(comparePaths[i]);

                        CachedFileCopier.Copy(actualFilePaths[i], sConfigFilePathDest, true);
                        // Only files that were actually copied count towards the plotter summary.
                        iPC3Count++;

                        sMessage = String.Format(ProfileMigrator.LocalResources.GetString("COPY_SUMMARY"), actualFilePaths[i], sConfigFilePathDest);
                        profileMigrator.Logger.Log2File(sMessage);
                        profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.FileCopy, sMessage);
                    }
                    catch (Exception ex)
                    {
                        // A failed file is logged, flagged in Migrator.m_bErrors and added to the
                        // plot error section, and the loop continues.
                        sMessage = String.Format(ProfileMigrator.LocalResources.GetString("ERROR_FILE_IO"), ex.Message);

                        profileMigrator.Logger.Log2File(sMessage);
                        profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.Error, sMessage);
                        Migrator.m_bErrors = true;
                        SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.Error, LogOperation.Message, SummaryReportLogCategory.Error, sMessage);
                        continue;
                    }
                }

                // Only attempt to log if destination directory does not exist (we can't tell where the files were copied to)
                if (!SummaryReportLogUtil.LogData.PlotFilesSections.DictLogElements.ContainsKey(SummaryReportLogSection.PlotterConfig))
                {
                    // As for PMP files, the plotter summary is written only while its section has
                    // no entries.
                    string summaryMsg = String.Format(ProfileMigrator.LocalResources.GetString("PLOT_CONFIG_SUMMARY_WITHOUT_PATH"), iPC3Count);
                    SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PlotterConfig, LogOperation.Message, SummaryReportLogCategory.MigrationItemCount, summaryMsg);
                    SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PlotterConfig, LogOperation.Message, SummaryReportLogCategory.FromPath, sConfigPathSrc);
                    SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PlotterConfig, LogOperation.Message, SummaryReportLogCategory.ToPath, sConfigPathDest);
                }
            }
            catch (Exception ex)
            {
                // When the shortcut, or anything else outside the per-file try, fails, an error is
                // recorded and the plotter section gets a count of 0 together with both folders.
                sMessage = String.Format(ProfileMigrator.LocalResources.GetString("ERROR_FILE_IO"), ex.Message);
                profileMigrator.Logger.Log2File(sMessage);
                profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.Error, sMessage);
                Migrator.m_bErrors = true;
                SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.Error, LogOperation.Message, SummaryReportLogCategory.Error, sMessage);

                string summaryMsg = String.Format(ProfileMigrator.LocalResources.GetString("PLOT_CONFIG_SUMMARY_WITHOUT_PATH"), 0);
                SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PlotterConfig, LogOperation.Message, SummaryReportLogCategory.MigrationItemCount, summaryMsg);
                SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PlotterConfig, LogOperation.Message, SummaryReportLogCategory.FromPath, sConfigPathSrc);
                SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PlotterConfig, LogOperation.Message, SummaryReportLogCategory.ToPath, sConfigPathDest);
            }
        }

        /// <summary>
        /// Copies the printer style sheet files.
        /// </summary>
        /// <param name="profileMigrator">The profile migrator.</param>
        /// <param name="comparePaths">The compare paths.</param>
        /// <param name="actualFilePaths">The actual file paths.</param>
        private void CopyPrinterStyleSheetFiles(ProfileMigrator profileMigrator,
            StringCollection comparePaths,
            StringCollection actualFilePaths
            )
        {
            string sMessage = string.Empty;

            // If source machine then copy to same place on dest marchine. Otherwise copy to default location
            bool bIsSameMachine = profileMigrator.SrcProdInfo.m_migrationType == ProductInfo.MigrationType.Machine;
            // Style files go to the translated form of their own path. The exception is a
            // cross-machine migration in which translating StringVal changed it; then all of them
            // go into one default folder. Example: migration type not Machine and StringVal
            // translates to a different string gives bCopyToDefaultLoc true.
            bool bCopyToDefaultLoc = false;
            string sTranslatedSSPathDest = profileMigrator.TranslateFilePath(StringVal);
            bCopyToDefaultLoc = (!bIsSameMachine) && !StringUtil.EqualsIgnoreCase(sTranslatedSSPathDest, StringVal);

            if (bCopyToDefaultLoc)
            {
                // If the paths are external, we try to copy it to default location instead of 
                // source location
                sTranslatedSSPathDest = GetDefaultFromFile(profileMigrator);

                // The default comes from the translation rules, expanded for the target. Without
                // one, the Plotters\Plot Styles folder under the roamable root of the source
                // product's registry root is used.
                sTranslatedSSPathDest = profileMigrator.TargetExpand(sTranslatedSSPathDest);

                if (String.IsNullOrEmpty(sTranslatedSSPathDest))
                {
                    sTranslatedSSPathDest = MigUtil.GetRoamableRootFolder(profileMigrator.SrcProdInfo.m_regRootKey) + "Plotters\\Plot Styles";
                }
            }

            string sPlotStylePathSrc = "";
            string sPlotStylePathDest = "";
            int iCopyCount = 0;

            for (int i = 0; i < comparePaths.Count; ++i)
            {
                try
                {
                    if (!File.Exists(actualFilePaths[i]))
                    {
                        continue;
                    }

                    string sPlotStyleFilePathDest = string.Empty;
                    if (bCopyToDefaultLoc)
                    {
                        // In the default-folder case, only the file name is kept.
                        sPlotStyleFilePathDest = sTranslatedSSPathDest + "\\" + System.IO.Path.GetFileName(comparePaths[i]);
                    }
                    else
                    {
                        sPlotStyleFilePathDest = profileMigrator.TranslateFilePath(comparePaths[i]);
                    }

                    // create the path if it doesn't exist
                    string plotStyleDirectory = System.IO.Path.GetDirectoryName(sPlotStyleFilePathDest);
                    // The destination folder is created for each file if missing. This happens
                    // inside the per-file try, so a failure affects only that file.
                    if (!Directory.Exists(plotStyleDirectory))
                    {
                        Directory.CreateDirectory(plotStyleDirectory);
                    }

                    // Don't copy over the default plot style files. Otherwise if user had modified this file in their 
                    // source install, their changes will get overwritten. 
                    if (!actualFilePaths[i].Equals(sPlotStyleFilePathDest, StringComparison.OrdinalIgnoreCase))
                    {
                        // When source and destination are the same file, ignoring case, nothing is
                        // copied or counted. The summary folders are those of the first file that
                        // was actually copied.
                        if (String.IsNullOrEmpty(sPlotStylePathSrc) || String.IsNullOrEmpty(sPlotStylePathDest))
                        {
                            sPlotStylePathSrc = System.IO.Path.GetDirectoryName(actualFilePaths[i]);
                            sPlotStylePathDest = plotStyleDirectory;
                        }

                        CachedFileCopier.Copy(actualFilePaths[i], sPlotStyleFilePathDest, true);

                        // A file is counted only after a copy that did not throw.
                        iCopyCount++;

                        sMessage = String.Format(ProfileMigrator.LocalResources.GetString("COPY_SUMMARY"), actualFilePaths[i], sPlotStyleFilePathDest);
                        profileMigrator.Logger.Log2File(sMessage);
                        profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.FileCopy, sMessage);
                    }
                }
                catch (Exception ex)
                {
                    {
                        // Errors on a single file are logged, flagged and added to the plot error
                        // section, and the loop moves on.
                        sMessage = String.Format(ProfileMigrator.LocalResources.GetString("ERROR_FILE_IO"), ex.Message);

                        profileMigrator.Logger.Log2File(sMessage);
                        profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.Error, sMessage);
                        Migrator.m_bErrors = true;
                        SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.Error, LogOperation.Message, SummaryReportLogCategory.Error, sMessage);
                        continue;
                    }
                }
            }

            // Only attempt to log if destination directory does not exist (we can't tell where the files were copied to)
            if (!SummaryReportLogUtil.LogData.PlotFilesSections.DictLogElements.ContainsKey(SummaryReportLogSection.PlotterStyle))
            {
                // The style summary is written only while its section has no entries, and it
                // carries empty folders if nothing was copied.
                string summaryMsg = String.Format(ProfileMigrator.LocalResources.GetString("PLOTSTYLE_SUMMARY_WITHOUT_PATH"), iCopyCount);
                SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PlotterStyle, LogOperation.Message, SummaryReportLogCategory.MigrationItemCount, summaryMsg);

                SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PlotterStyle, LogOperation.Message, SummaryReportLogCategory.FromPath, sPlotStylePathSrc);
                SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.PlotterStyle, LogOperation.Message, SummaryReportLogCategory.ToPath, sPlotStylePathDest);
            }
        }

        /// <summary>
        /// Copies the general files.
        /// </summary>
        /// <param name="profileMigrator">The profile migrator.</param>
        /// <param name="comparePaths">The compare paths.</param>
        /// <param name="actualFilePaths">The actual file paths.</param>
        private int CopyGeneralFiles(ProfileMigrator profileMigrator,
            StringCollection comparePaths,
            StringCollection actualFilePaths)
        {
            // Returns how many of the listed files CopyGeneralFile reports as copied; missing or
            // failed files are not counted. Both lists are indexed together and must be the same
            // length.
            int iCopyCount = 0;
            for (int i = 0; i < comparePaths.Count; ++i)
            {
                if (CopyGeneralFile(profileMigrator, comparePaths[i], actualFilePaths[i]))
                {
                    iCopyCount++;
                }
            }

            return iCopyCount;
        }

        /// <summary>
        /// Copies a single general file.
        /// </summary>
        /// <param name="profileMigrator">The profile migrator.</param>
        /// <param name="comparePath">The compare path.</param>
        /// <param name="actualFilePath">The actual file path.</param>
        private bool CopyGeneralFile(ProfileMigrator profileMigrator,
            string comparePath,
            string actualFilePath)
        {
            string sMessage = string.Empty;
            string translatedFilePathDest = string.Empty;
            try
            {
                // A missing source is not an error: the method returns false without logging and
                // without setting the error flag.
                if (!File.Exists(actualFilePath))
                {
                    //Don't log continue
                    return false;
                }

                // The destination is comparePath translated into the destination layout. Its
                // folder is created when it has one that does not exist yet.
                translatedFilePathDest = profileMigrator.TranslateFilePath(comparePath);

                string directoryName = System.IO.Path.GetDirectoryName(translatedFilePathDest);
                if (!String.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }

                CachedFileCopier.Copy(actualFilePath, translatedFilePathDest, true);
                sMessage = String.Format(ProfileMigrator.LocalResources.GetString("COPY_SUMMARY"), comparePath, translatedFilePathDest);
                profileMigrator.Logger.Log2File(sMessage);
                profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.FileCopy, sMessage);

                // cuix, cui, mnu, mns get compiled... remove corresponding mnr and _light.mnr files
                string extension = System.IO.Path.GetExtension(translatedFilePathDest).ToLower();
                // After a menu source file (.cuix, .cui, .mnu or .mns) is copied, the compiled
                // menu files beside it are deleted. Example: C:\Sup\acad.cuix removes
                // C:\Sup\acad_light.mnr and C:\Sup\acad.mnr.
                if (extension == ".cuix" ||
                    extension == ".cui" ||
                    extension == ".mnu" ||
                    extension == ".mns")
                {
                    string lightMnrFilename = Path.Combine(Path.GetDirectoryName(translatedFilePathDest), Path.GetFileNameWithoutExtension(translatedFilePathDest)) + "_light.mnr";
                    string mnrFilename = Path.ChangeExtension(translatedFilePathDest, "mnr");
                    MigUtil.DeleteFile(lightMnrFilename, false);
                    MigUtil.DeleteFile(mnrFilename, false);
                }
            }
            catch (Exception ex)
            {
                sMessage = String.Format(ProfileMigrator.LocalResources.GetString("ERROR_FILE_IO"), ex.Message);
                profileMigrator.Logger.Log2File(sMessage);
                LogCategory category = LogCategory.Error;
                // Access denied is downgraded to a hidden error only for ACAD or ColorBookLocation
                // values whose destination, encoded with the destination variables, starts with
                // %InstallFolder%. Every other failure is logged as an error.
                if (ex is UnauthorizedAccessException)
                {
                    // Note: Unauthorized exception is only thrown from within the install folder when a user doesn't have 
                    // privileges on the install folder + elms folder in older products (prior to Map 3.0)
                    // If error occurs trying to copy ColorBook or AVE Textures to the install folder, treat it as a hidden error
                    if (RegKeyMatch("General\\ACAD") || RegKeyMatch("General\\ColorBookLocation"))
                    {
                        if (profileMigrator.DestProdInfo.EnvVars.Encode(translatedFilePathDest).StartsWith("%InstallFolder%", StringComparison.InvariantCultureIgnoreCase))
                        {
                            category = LogCategory.HiddenError;
                        }
                    }
                }
                profileMigrator.Logger.LogXMLElement(LogOperation.Registry, category, sMessage);
                // The global error flag is set whatever the category, hidden errors included.
                Migrator.m_bErrors = true;

                // For PMP files the error also goes to the plot error section, but only while the
                // PMP summary section is still empty. Errors on shape files go to the shapes
                // section.
                if (RegKeyMatch("General\\PrinterDescDir"))
                {
                    if (!SummaryReportLogUtil.LogData.PlotFilesSections.DictLogElements.ContainsKey(SummaryReportLogSection.PMP))
                        SummaryReportLogUtil.LogData.AddPlotFilesXMLElement(SummaryReportLogSection.Error, LogOperation.Message, SummaryReportLogCategory.Error, sMessage);
                }

                string fileExtension = System.IO.Path.GetExtension(comparePath).ToLower();
                if (fileExtension == ".shx")
                {
                    SummaryReportLogUtil.LogData.AddGeneralXMLElement(SummaryReportLogSection.Shapes, LogOperation.Message, SummaryReportLogCategory.Error, sMessage);
                }

                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies a drawing template file. It is not allowed to overwrite an existing copy of a drawing template in the destination
        /// because the destination may have been migrated earlier with a different user context (either as a per seat migration or
        /// when migrating as admin in user context) so overwriting would replace destination files back to the user context c 2011 files.
        /// It gets even messier if you have a src with C 2011 and another profile with a file of the same name that was a C 2012 file. You would
        /// get 5 copies of different files with the same name. Its easier not to overwrite existing.
        /// </summary>
        /// <param name="profileMigrator">The profile migrator.</param>
        /// <param name="comparePath">The compare path.</param>
        /// <param name="actualFilePath">The actual file path.</param>
        private bool CopyTemplateFile(ProfileMigrator profileMigrator,
            string comparePath,
            string actualFilePath)
        {
            string sMessage = string.Empty;
            string translatedFilePathDest = string.Empty;
            try
            {
                // A missing source returns false with no log and no error flag, as in
                // CopyGeneralFile.
                if (!File.Exists(actualFilePath))
                {
                    //Don't log continue
                    return false;
                }

                // The destination path and the folder creation follow CopyGeneralFile; only the
                // overwrite rule differs.
                translatedFilePathDest = profileMigrator.TranslateFilePath(comparePath);

                string directoryName = System.IO.Path.GetDirectoryName(translatedFilePathDest);
                if (!String.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }

                // Don't overwrite if destination file already exists.
                // See above for description of why template file copies have special handling
                if (System.IO.Path.GetDirectoryName(actualFilePath).Equals(StringVal, StringComparison.InvariantCultureIgnoreCase) ||
                    !File.Exists(translatedFilePathDest))
                {
                    // The copy goes ahead when the source file sits directly in the folder
                    // StringVal names (compared ignoring case, without variable expansion), or
                    // when the destination file does not exist. Otherwise the method returns false
                    // with no log. Example: StringVal C:\Tpl and source C:\Tpl\a.dwt are copied
                    // even over an existing destination.
                    CachedFileCopier.Copy(actualFilePath, translatedFilePathDest, true);
                }
                else
                {
                    return false;
                }
                sMessage = String.Format(ProfileMigrator.LocalResources.GetString("COPY_SUMMARY"), comparePath, translatedFilePathDest);
                profileMigrator.Logger.Log2File(sMessage);
                profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.FileCopy, sMessage);

                // Only this path returns true; every skip or error ends in false.
                return true;
            }
            catch (Exception ex)
            {
                sMessage = String.Format(ProfileMigrator.LocalResources.GetString("ERROR_FILE_IO"), ex.Message);
                profileMigrator.Logger.Log2File(sMessage);
                profileMigrator.Logger.LogXMLElement(LogOperation.Registry, LogCategory.Error, sMessage);
                Migrator.m_bErrors = true;

                // Template errors are also listed in the drawing templates section of the summary.
                SummaryReportLogUtil.LogData.AddGeneralXMLElement(SummaryReportLogSection.DrawingTemplates, LogOperation.Message, SummaryReportLogCategory.Error, sMessage);
            }

            return false;
        }

        #region Can*Get*

        /// <summary>
        /// Files copiable attribute of this entry.
        /// </summary>
        /// <param name="caller">The caller.</param>
        /// <param name="profileName">Name of the profile.</param>
        /// <returns></returns>
        internal override StringCollection GetFiles(ProfileMigrator caller, string profileName)
        {
            // files collects the full paths of source files this entry refers to. Keys not matched
            // below give an empty collection, never null.
            StringCollection files = new StringCollection();

            // Fonts
            if (RegKeyMatch("General\\ACAD") || RegKeyMatch("General\\Support"))
            {
                string bigFontLocation;
                // bigfont.ini is looked up in the default support locations when no profile is
                // named, and otherwise in the support path of that profile under the product's
                // Profiles key. It is added only if the file exists.
                if (profileName == null || profileName.Length == 0)
                {
                    bigFontLocation = Migrator.FindFirstDefaultSupportFile(_prodInfo.isAcad, "bigfont.ini", _prodInfo.m_regRootKey);
                }
                else
                {
                    bigFontLocation = Migrator.FindFirstProfileSupportFile(_prodInfo.isAcad, "bigfont.ini", _prodInfo.m_regRootKey + "\\profiles\\" + profileName);
                }

                if (bigFontLocation != null && File.Exists(bigFontLocation))
                {
                    files.Add(bigFontLocation);
                }

                // Shape files are collected only from a listed folder that, after expansion,
                // equals the Support folder under the roamable root; other support folders
                // contribute nothing.
                string defaultFolderShx = MigUtil.GetRoamableRootFolder(_prodInfo.m_regRootKey) + "Support";
                List<string> srcFolders = GetActualPathList(StringVal);
                foreach (string folder in srcFolders)
                {
                    if (StringUtil.EqualsIgnoreCase(defaultFolderShx, folder))
                    {
                        // A null result from CreateFileList is treated as no files.
                        var aShapeFiles = CreateFileList(folder, "shx");
                        if (aShapeFiles != null)
                        {
                            files.AddRange(aShapeFiles);
                        }
                    }
                }

            }
            else if (RegKeyMatch("General\\PrinterDescDir"))
            {
                // Plot config files .pmp files
                string defaultFolderPMP = GetDefaultFromFile(caller);
                // Expand default path in the PGP file to get current location
                defaultFolderPMP = caller.SourceExpand(defaultFolderPMP);

                // If not in ini look in the roamable root folder
                if (String.IsNullOrEmpty(defaultFolderPMP))
                {
                    defaultFolderPMP = MigUtil.GetRoamableRootFolder(_prodInfo.m_regRootKey) + "Plotters\\PMP Files";
                }

                // The PMP folder is the rule default expanded with the source variables, or
                // Plotters\PMP Files under the roamable root. Only a listed folder equal to it has
                // its .pmp files collected.
                List<string> srcFolders = GetActualPathList(StringVal);
                foreach (string folder in srcFolders)
                {
                    if (StringUtil.EqualsIgnoreCase(defaultFolderPMP, folder))
                    {
                        var aPmpFiles = CreateFileList(folder, "pmp");
                        if (aPmpFiles != null)
                        {
                            files.AddRange(aPmpFiles);
                        }
                    }
                }
            }
            else if (RegKeyMatch("General\\PrinterStyleSheetDir"))
            {
                // Plot style table files .ctb, .stb files
                string defaultFolderCTBSTB = GetDefaultFromFile(caller);
                // Expand default path in the PGP file to get current location
                defaultFolderCTBSTB = caller.SourceExpand(defaultFolderCTBSTB);

                // If not in ini look in the roamable root folder
                if (String.IsNullOrEmpty(defaultFolderCTBSTB))
                {
                    // Without a rule default, products before the IsBeforeGator cut-off keep plot
                    // styles directly under the roamable root, and later ones under Plotters. With
                    // a rule default, the \Plotters part is removed from it for those older
                    // products. Example: ...\Plotters\Plot Styles becomes ...\Plot Styles.
                    if (_prodInfo.IsBeforeGator())
                    {
                        defaultFolderCTBSTB = MigUtil.GetRoamableRootFolder(_prodInfo.m_regRootKey) + "Plot Styles";
                    }
                    else
                    {
                        defaultFolderCTBSTB = MigUtil.GetRoamableRootFolder(_prodInfo.m_regRootKey) + "Plotters\\Plot Styles";
                    }
                }
                else
                {
                    if (_prodInfo.IsBeforeGator())
                    {
                        // Adjust the path for prior to Gator
                        defaultFolderCTBSTB = defaultFolderCTBSTB.Replace("\\Plotters", "");
                    }
                }

                List<string> srcFolders = GetActualPathList(StringVal);
                foreach (string folder in srcFolders)
                {
                    // Empty entries are skipped, and a trailing backslash is removed before
                    // comparing, so C:\X\Plot Styles\ matches C:\X\Plot Styles.
                    if (folder.Length == 0)
                        continue;

                    string sFolder = folder;
                    // Strip off the ending back slash
                    if (sFolder.EndsWith("\\"))
                    {
                        sFolder = sFolder.Substring(0, sFolder.Length - 1);
                    }

                    if (StringUtil.EqualsIgnoreCase(defaultFolderCTBSTB, sFolder))
                    {
                        // .stb files are added before .ctb files.
                        var aCtbFiles = CreateFileList(sFolder, "stb");
                        if (aCtbFiles != null)
                        {
                            files.AddRange(aCtbFiles);
                        }

                        aCtbFiles = CreateFileList(sFolder, "ctb");
                        if (aCtbFiles != null)
                        {
                            files.AddRange(aCtbFiles);
                        }
                    }
                    else
                    {
                        // If not the default location, then update the shortcut in the source location
                        // that allows adding plot styles to the product.
                        IWshRuntimeLibrary.IWshShell wsh = (IWshRuntimeLibrary.IWshShell)new IWshRuntimeLibrary.WshShell();
                        // For a folder that is not the default, CreateShortcut loads the shortcut
                        // file there or gives an empty one. Only a shortcut that already has a
                        // target is repointed to StyShWiz.exe in this product's install folder and
                        // saved, so no shortcut is created where none existed. No files are
                        // collected from such folders.
                        IWshRuntimeLibrary.IWshShortcut shortcutLink =
                            (IWshRuntimeLibrary.IWshShortcut)wsh.CreateShortcut(
                            sFolder + "\\" + ProfileMigrator.LocalResources.GetString("ADD_PLOT_STYLE_LNK") + ".lnk");
                        if (shortcutLink.TargetPath.Length > 0)
                        {
                            shortcutLink.TargetPath = MigUtil.GetAppInstallDir(_prodInfo.m_regRootKey) + "StyShWiz.exe";
                            shortcutLink.WorkingDirectory = sFolder;
                            shortcutLink.IconLocation = MigUtil.GetAppInstallDir(_prodInfo.m_regRootKey) + "StyShWiz.exe, 0";
                            shortcutLink.Save();
                        }
                    }
                }

            }
            else if (RegKeyMatch("General\\AVEMAPS"))
            {
                // Before the IsBeforePostRio cut-off, only the Textures folder under the local
                // root counts. Later products accept the all-users Textures, Textures\Bump and
                // Textures\Cutout folders, matched ignoring case. Every file in a matching folder
                // is collected with the *.* pattern.
                if (_prodInfo.IsBeforePostRio())
                {
                    string defaultFolderAVE = MigUtil.GetLocalRootFolder(_prodInfo.m_regRootKey) + "Textures";

                    List<string> srcFolders = GetActualPathList(StringVal);

                    foreach (string folder in srcFolders)
                    {
                        if (StringUtil.EqualsIgnoreCase(defaultFolderAVE, folder))
                        {
                            var aTextureFiles = CreateFileList(folder, "*.*");
                            if (aTextureFiles != null)
                            {
                                files.AddRange(aTextureFiles);
                            }
                        }
                    }
                }
                else
                {
                    StringCollection defaultFolderAVEs = new StringCollection();
                    defaultFolderAVEs.Add(MigUtil.GetAllUsersFolder(_prodInfo.m_regRootKey) + "Textures");
                    defaultFolderAVEs.Add(MigUtil.GetAllUsersFolder(_prodInfo.m_regRootKey) + "Textures\\Bump");
                    defaultFolderAVEs.Add(MigUtil.GetAllUsersFolder(_prodInfo.m_regRootKey) + "Textures\\Cutout");

                    List<string> srcFolders = GetActualPathList(StringVal);

                    foreach (string folder in srcFolders)
                    {
                        int nIndex = StringCollectionUtil.IgnoreCaseIndex(defaultFolderAVEs, folder);
                        if (nIndex > -1)
                        {
                            var aTextureFiles = CreateFileList(folder, "*.*");
                            if (aTextureFiles != null)
                            {
                                files.AddRange(aTextureFiles);
                            }
                        }
                    }
                }
            }

            // Drawing templates .dwt files
            // Auto Create sheet sets *.dst filee
            else if (RegKeyMatch("General\\TemplatePath"))
            {
                // Templates are gathered only when StringVal, as stored and not expanded, equals
                // the Template folder under the local root, ignoring case.
                // GetTemplateAndSheetFileList then supplies the files.
                string defaultFolderTemplate = MigUtil.GetLocalRootFolder(_prodInfo.m_regRootKey) + "Template";

                if (StringUtil.EqualsIgnoreCase(defaultFolderTemplate, StringVal))
                {
                    // A null or empty result adds nothing.
                    string[] aTemplateFiles = GetTemplateAndSheetFileList(StringVal);
                    if (aTemplateFiles != null && aTemplateFiles.Length > 0)
                    {
                        files.AddRange(aTemplateFiles);
                    }
                }
            }
            // Printer Configuration Files/.pc3 files
            // Use source paths to migrate files from the default location
            else if (RegKeyMatch("General\\PrinterConfigDir"))
            {
                // pc3 files come from the folder given by the rule default expanded for the
                // source, or from plotters under the source product's roamable root. Only a listed
                // folder equal to it contributes.
                string defaultFolderPC3 = GetDefaultFromFile(caller);
                // Expand default path in the PGP file to get current location
                defaultFolderPC3 = caller.SourceExpand(defaultFolderPC3);

                // If not in ini look in the roamable root folder
                if (String.IsNullOrEmpty(defaultFolderPC3))
                {
                    defaultFolderPC3 = MigUtil.GetRoamableRootFolder(caller.SrcProdInfo.m_regRootKey) + "plotters";
                }

                List<string> srcFolders = GetActualPathList(StringVal);
                foreach (string folder in srcFolders)
                {
                    if (StringUtil.EqualsIgnoreCase(defaultFolderPC3, folder))
                    {
                        var aPc3Files = CreateFileList(folder, "pc3");
                        if (aPc3Files != null)
                        {
                            files.AddRange(aPc3Files);
                        }
                    }
                }
            }

            return files;
        }

        /// <summary>
        /// Gets the actual path list.
        /// </summary>
        /// <param name="stringValPath">The string val path.</param>
        /// <returns></returns>
        private List<string> GetActualPathList(String stringValPath)
        {
            // Splits a semicolon list (at most 100 parts, empty parts dropped), expands each entry
            // with this product's environment variables, and drops case-insensitive repeats,
            // keeping the first. Example: %A%\X;c:\a\x, with %A% expanding to C:\A, gives only
            // C:\A\X.
            String[] folderList = stringValPath.Split(new char[] { ';' }, 100, StringSplitOptions.RemoveEmptyEntries);

            List<string> formattedFolderList = new List<string>();

            foreach (string unconvertedPath in folderList)
            {
                String convertedPath = _prodInfo.EnvVars.Expand(unconvertedPath);
                if (!formattedFolderList.Contains(convertedPath, StringComparer.InvariantCultureIgnoreCase))
                    formattedFolderList.Add(convertedPath);
            }

            return formattedFolderList;
        }

        /// <summary>
        /// Can get the src value names.
        /// </summary>
        /// <returns>
        /// SrcValue names
        /// </returns>
        internal override StringCollection GetSrcValueNames()
        {
            RegistryKey regCurUser = Registry.CurrentUser;
            // Reads the source key read-only. Null means the key does not exist, while an existing
            // key with no values gives an empty collection.
            RegistryKey openKey = regCurUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(NodeName));
            if (openKey == null)
                return null;

            string[] names = openKey.GetValueNames();

            StringCollection valueNames = new StringCollection();
            valueNames.AddRange(names);

            return valueNames;
        }

        /// <summary>
        /// Can get the src value specified by name.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        internal override object GetSrcValue(String value)
        {
            RegistryKey regCurUser = Registry.CurrentUser;
            // A missing key and a missing value of that name both give null.
            RegistryKey openKey = regCurUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(NodeName));
            if (openKey == null)
                return null;

            return openKey.GetValue(value);
        }

        /// <summary>
        /// Can get the src subkey names.
        /// </summary>
        /// <returns>
        /// SrcSubKey names
        /// </returns>
        internal override StringCollection GetSrcSubKeyNames()
        {
            RegistryKey regCurUser = Registry.CurrentUser;
            // Works like GetSrcValueNames, but for subkey names: null for a missing key, an empty
            // collection for a key without subkeys.
            RegistryKey openKey = regCurUser.OpenSubKey(MigUtil.StripWOWFromCURegKey(NodeName));
            if (openKey == null)
                return null;

            string[] names = openKey.GetSubKeyNames();

            StringCollection subKeyNames = new StringCollection();
            subKeyNames.AddRange(names);

            return subKeyNames;
        }
        #endregion
    }
}
