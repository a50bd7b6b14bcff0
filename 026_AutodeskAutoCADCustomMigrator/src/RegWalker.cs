/*
 * Copies a registry subtree from a source product to a destination product, or from a destination
 * node to a backup node. Walk and CreateBackup build the top source and destination entries,
 * prepare the destination key, and hand both entries to MigrateNode, which recurses through values
 * and subkeys. A caller-supplied validator decides, for each value and each subkey, whether to
 * skip it or how to write it. Each entry is a MachineRegEntry or a MigrateRegEntry depending on
 * its product's migration type. The caller's ProfileName is updated whenever the walk enters a
 * profile under a Profiles key.
 */
using System;
using System.Collections.Specialized;
using Microsoft.Win32;

namespace Autodesk.AutoCAD.CustomMigrator
{
    public class RegWalker
    {
        public enum RegEntryAction
        {
            Migrate = 0,
            ForceMigrate = 1,
            Copy = 2,
            Ignore = 3,
            ZipMigrate = 4
        }

        /// <summary>
        /// Called once per value after SetCurrentValue, and once per subkey entry, whose eType is
        /// still SubNode; returning Ignore skips that value or the whole subkey.
        /// </summary>
        public delegate RegEntryAction ValidateRegEntry(RegEntry oRegEntry, string DestRootKey, Object Caller);

        ProductInfo _srcProd;
        ProductInfo _destProd;

        public RegWalker(ProductInfo srcProd, ProductInfo destProd)
        {
            _srcProd = srcProd;
            _destProd = destProd;
        }

        public bool Walk(string node, ValidateRegEntry regEntryValidator, bool bDeleteDestNode, ProfileMigrator Caller)
        {
            RegEntry srcRegEntry;

            // Machine-type sources are read through GetRegEntryFromFile, which may yield null,
            // while other sources are read through MigrateRegEntry.
            if (Caller.SrcProdInfo.m_migrationType == ProductInfo.MigrationType.Machine)
            {
                srcRegEntry = _srcProd.GetRegEntryFromFile(_srcProd.m_regRootKey + node);
            }
            else
            {
                srcRegEntry = new MigrateRegEntry(_srcProd.m_regRootKey + node, _srcProd);
            }
            
            // Without a source entry there is nothing to walk, so the destination is left
            // untouched.
            if (srcRegEntry == null)
            {
                return false;
            }

            RegEntry destRegEntry;

            if (Caller.DestProdInfo.m_migrationType == ProductInfo.MigrationType.Machine)
            {
                destRegEntry = new MachineRegEntry(_destProd.m_regRootKey + node, _destProd);
            }
            else
            {
                destRegEntry = new MigrateRegEntry(_destProd.m_regRootKey + node, _destProd);
            }

            // The Profiles key is only created, not deleted, and both entries are flagged so
            // MigrateNode handles each child as a separate profile. Any other node goes through
            // DeleteDestinationEntry before CreateDestinationEntry.
            if (srcRegEntry.NodeName.ToLowerInvariant().EndsWith(@"\profiles"))
            {
                srcRegEntry.rootProfileNode = true;
                destRegEntry.rootProfileNode = true;
                // First create the 'Profiles' folder so they are created in the right order
                destRegEntry.CreateDestinationEntry();
            }
            else
            {
                // check for company:product folder after delete of profiles folder.
                destRegEntry.DeleteDestinationEntry();
                destRegEntry.CreateDestinationEntry();
            }

            MigrateNode( srcRegEntry, destRegEntry, regEntryValidator, Caller, true );

            return true;

        }

        /// <summary>
        /// The existence checks use HKEY_CURRENT_USER with the WOW part stripped from the
        /// destination root key. The method returns false without writing when the backup node
        /// already exists or the node to back up is absent, and files are never copied.
        /// </summary>
        public bool CreateBackup(string node, string backupNode, ValidateRegEntry regEntryValidator, bool bDeleteDestNode, ProfileMigrator Caller)
        {
            RegistryKey baseKey = Registry.CurrentUser;
            string tempNodeName = MigUtil.StripWOWFromCURegKey(_destProd.m_regRootKey) + backupNode;

            if( baseKey.OpenSubKey(tempNodeName) != null )
            {
                // We don't overwrite backup nodes need to fail here
                return false;
            }

            tempNodeName = MigUtil.StripWOWFromCURegKey(_destProd.m_regRootKey) + node;

            if( baseKey.OpenSubKey(tempNodeName) == null )
            {
                // We don't have anything to backup
                return false;
            }

            MigrateRegEntry srcRegEntry = new MigrateRegEntry(_destProd.m_regRootKey + node, _destProd);
            MigrateRegEntry destRegEntry = new MigrateRegEntry(_destProd.m_regRootKey + backupNode, _destProd);
            destRegEntry.CreateDestinationEntry();
            MigrateNode( srcRegEntry, destRegEntry, regEntryValidator, Caller, false );
            return true;
        }

        /// <summary>
        /// Values are handled first and then subkeys, depth-first, with bMigrateFiles carried into
        /// every level.
        /// </summary>
        void MigrateNode(RegEntry srcRegEntry, RegEntry destRegEntry, ValidateRegEntry regEntryValidator,
            ProfileMigrator Caller, bool bMigrateFiles)
        {
            StringCollection sc = srcRegEntry.GetSrcValueNames();

            if (null != sc)
            {
                foreach (string strValue in sc)
                {
                    // Loading the value into the source entry before the validator runs lets the
                    // validator inspect its name and type.
                    srcRegEntry.SetCurrentValue(strValue, srcRegEntry.GetSrcValue(strValue));

                    RegEntryAction valAction = regEntryValidator(srcRegEntry, _srcProd.m_regRootKey, Caller);

                    if (valAction != RegEntryAction.Ignore)
                    {
						// The destination receives the same name and data, and the validator's
						// action is passed to WriteDestinationValue.
						destRegEntry.SetCurrentValue( strValue, srcRegEntry.GetSrcValue(strValue) );
						destRegEntry.WriteDestinationValue(Caller, valAction);

                        if (bMigrateFiles)
                        {
                            // For a MigrateRegEntry destination, files are copied only when the
                            // source lists some for the current profile. Only a MachineRegEntry
                            // source supplies the matching stored value pair; otherwise null is
                            // passed.
                            if( destRegEntry is MigrateRegEntry )
                            {
                                // Only migrate the files if the current profile reg entry
                                // equals names defined in the source profile .arg file.
                                StringCollection srcFiles = srcRegEntry.GetFiles(Caller, Caller.ProfileName);

                                if( srcFiles.Count > 0 )
                                {
                                    RegValuePair sourceValue = null;

                                    if (srcRegEntry is MachineRegEntry)
                                    {
                                        MachineRegEntry mre = srcRegEntry as MachineRegEntry;
                                        sourceValue = mre.Values.FindWithName(strValue);
                                    }
                                    destRegEntry.CopyFiles(Caller, sourceValue, srcFiles);
                                }
                            }
                            else
                            {
                                // A MachineRegEntry destination is asked to copy with no value
                                // pair and no file list.
                                destRegEntry.CopyFiles(Caller, null, null);
                            }
                        }
                    }
                }
            }

            sc = srcRegEntry.GetSrcSubKeyNames();

            if (null != sc)
            {
                foreach(string strSubNode in sc)
                {
                    // Create RegEntry object for node we are getting values of

                    // When at profiles folder, log a xxxx_ROOT_PROFILE_OP element on the child entry.
                    if (srcRegEntry.rootProfileNode)
                    {
                        // Each child of a Profiles key is a profile, and its name is stored on the
                        // caller before recursing so that GetFiles inside uses it. Only direct
                        // children are treated this way, because sub entries start with
                        // rootProfileNode false.
                        Caller.ProfileName = strSubNode; // set curr profile name
                        string msg = string.Format(ProfileMigrator.LocalResources.GetString("LOG_PROFILE_HEADER"),
                                                    Caller.ProfileName);
                        Caller.Logger.LogXMLElement(LogOperation.Registry, LogCategory.ProfileMigrated, msg);
                    }

                    RegEntryAction valAction = RegEntryAction.Migrate;
                    RegEntry srcSubEntry;
                    RegEntry destSubEntry;

                    // A sub entry follows the kind of its parent rather than the migration type,
                    // and a null lookup from a file skips the subkey.
                    if (srcRegEntry is MachineRegEntry)
                    {
                        srcSubEntry = _srcProd.GetRegEntryFromFile(srcRegEntry.NodeName + @"\" + strSubNode);
                    }
                    else
                    {
                        srcSubEntry = new MigrateRegEntry(srcRegEntry.NodeName + @"\" + strSubNode, _srcProd);
                    }

                    if (destRegEntry is MachineRegEntry)
                    {
                        destSubEntry = new MachineRegEntry(destRegEntry.NodeName + @"\" + strSubNode, _destProd);
                    }
                    else
                    {
                        destSubEntry = new MigrateRegEntry(destRegEntry.NodeName + @"\" + strSubNode, _destProd);
                    }
                    
                    if (srcSubEntry != null)
                    {
                        valAction = regEntryValidator(srcSubEntry, _srcProd.m_regRootKey, Caller);
                        if (valAction != RegEntryAction.Ignore)
                        {
                            // An existing destination profile goes through DeleteDestinationEntry
                            // before it is recreated.
                            if (srcRegEntry.rootProfileNode)
                            {
                                destSubEntry.DeleteDestinationEntry();
                            }
                            destSubEntry.CreateDestinationEntry();
                            MigrateNode(srcSubEntry, destSubEntry, regEntryValidator, Caller, bMigrateFiles);
                        }
                    }
                }
            }
        }
    }
}
