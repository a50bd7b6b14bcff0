using System;
using System.Collections.Specialized;
using Microsoft.Win32;
using System.IO;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Container for the machine registry entry.
    /// </summary>
    public class MachineRegEntry : RegEntry
    {
        private RegValuePairCollection _values;

        internal RegValuePairCollection Values
        {
            get { return _values; }
        }
        
        public MachineRegEntry()
        {
            _values = new RegValuePairCollection();
        }
        
        /// <summary>
        /// Ctor for the object.
        /// </summary>
        /// <param name="nodeName">Node name in the Registry tree.</param>
        /// <param name="prodInfo">Product information.</param>
        public MachineRegEntry(string nodeName, ProductInfo prodInfo)
        : base(nodeName, prodInfo)
        {
                _values = new RegValuePairCollection();
        }

        //Functions/Subs

        /// <summary>
        /// Creates a destination entry in the Registry tree.
        /// </summary>
        /// <returns>Returns true if the node is to be created; otherwise, false.</returns>
        internal override bool CreateDestinationEntry()
        {
            _prodInfo.dataFile.RegNodes.Add(this);

            return true;
        }

        /// <summary>
        /// Non-functional function, retained for symmetry with the User entries.
        /// </summary>
        internal  override void DeleteDestinationEntry()
        {
        }

        /// <summary>
        /// Validates the registry entry source.
        /// </summary>
        /// <returns>Returns true if the Registry node is valid.</returns>
     internal override bool ValidateSource()
        {
            // The source key is read from the current user hive after stripping the WOW segment,
            // so a missing key makes the entry invalid and it is skipped.
            RegistryKey machineHive            = Registry.CurrentUser;
            
            RegistryKey regKey = machineHive.OpenSubKey(MigUtil.StripWOWFromCURegKey(NodeName));
            if(regKey == null)return false;
            else regKey.Close();

            return true;
            
        }

        /// <summary>
        /// Writes a field value to the Registry destination.
        /// </summary>
        /// <param name="action">RegWalker.Action.FirstWrite for first value write (UI and Git Trace); otherwise, RegWalker.Action.Write</param>
        internal override bool WriteDestinationValue(ProfileMigrator profileMigrator, RegWalker.RegEntryAction action)
        {
            // A null node name means there is no key to record, so the value is reported as not
            // processed.
            if(NodeName == null)return false;                //Nothing to copy

            bool bProcessed = true;
            
            try
            {
                // Only string, DWORD and binary values are recorded; any other kind returns false
                // so the caller can treat it as unhandled.
                switch(CurrentValType)
                {
                    //For strings, the data will be a string.
                    case ValType.String:
                            _values.Add(new RegValuePair(currentValueName, StringVal));
                        break;
                    
                    //For numbers, the data will be an integer.
                    case ValType.DWord:
                            _values.Add(new RegValuePair(currentValueName, DWordVal));
                        break;
                
                    //For Binary, the data will be a namebyte array.
                    case ValType.Binary:
                            _values.Add(new RegValuePair(currentValueName, ArrayVal));
                        break;
                                    
                    default:        //RegistryValueKind
                        bProcessed = false;
                        break;
                }
            }
            catch(SystemException e)
            {
                string strMsg = string.Format(
                    "User does not have proper permission to write to this key. But they should because it is in HKCU. Name:{0} Msg:{1}",
                    currentValueName,
                    e.Message);
            }
            return bProcessed;
        }

        /// <summary>
        /// Delagate handler for the Registry object when values are extracted from memory.
        /// </summary>
        /// <returns>Returns a string collection containing all the extracted files.</returns>
        internal override StringCollection GetFiles(ProfileMigrator caller, string profileName)
        {
            // The pair is looked up by the current value name, so the value must already have been
            // recorded by WriteDestinationValue.
            RegValuePair  rvp = _values.FindWithName(currentValueName);
            ZipExtractUtil.ExtractResult eResult = ZipExtractUtil.ExtractFiles(_prodInfo.zipInt, rvp.Files);
         
            // Setting the global error flag keeps the run off the success path even though
            // extraction continues.
            if (eResult.ContainsErrors)    // Migrator.m_bErrors = true if there is any immigration warnings so the immigration will not take MigrationSucceeded path in the end 
            {
                Migrator.m_bErrors = true; 

                // Each file that failed to extract is dropped from the pair's list and logged, so
                // the list holds only files that really came out of the archive.
                foreach(string fileToErr in eResult.FailedExtractFiles)
                {
                    //We still continue here so as to make the UI not lag behind
                    rvp.Files.Remove(fileToErr);
                    string strMsgErr = string.Format(ProfileMigrator.LocalResources.GetString("ERROR_FILE_EXTRACT"), fileToErr);
                    caller.Logger.LogXMLElement(LogOperation.Registry, LogCategory.Error, strMsgErr);
                }
            }

            return eResult.ExtractedFiles;
        }

        /// <summary>
        /// Copies files from a source directory to destination directory during Profile Copy migration.
        /// </summary>
        /// <param name="profileMigrator">ProfileMigration object.</param>
        /// <param name="sourceValue">Reg value, for which files need to be copied.</param>
        /// <param name="actualFilePaths">Actually extracted file paths from the archive.</param>
        internal override void CopyFiles(ProfileMigrator profileMigrator, RegValuePair sourceValue, StringCollection actualFilePaths)
        {
            //Because the extracted file directory is a temp directory created during
            // the ADMigration process during export we assume that we do not have to worry about overwriting
            // files like we have to during the import where we extract to a Documents and Settings folder.
            if (currentValueName != null && currentValueName.Length > 0)
            {
                
                // Only the first transform rule with an extension that matches this key is used;
                // both branches leave the loop once it has been handled.
                for (int i = 0; i < profileMigrator.DestProfile.TransRule.Length; i++)
                {
                    MigrationAppProfileTransRule nxtTrans = profileMigrator.DestProfile.TransRule[i];
                    if (nxtTrans.Extension != null && RegKeyMatch(nxtTrans.SrcRegKey))
                    {
                        //Single path
                        if (StringVal == null || StringVal.Length == 0 || StringVal == ".")
                        {
                            return;
                        }

                        string strPath = StringVal; 
                        // The extension is compared in lower case, so "Acad" with extension "cuix"
                        // becomes "Acad.cuix", while "acad.CUIX" is left as it is.
                        string strExt = "." + nxtTrans.Extension.ToLowerInvariant();

                        if (!strPath.ToLowerInvariant().EndsWith(strExt)) 
						{ 
							strPath += strExt;
						}

						// A value without ";" that names an existing file is treated as a single
						// file; anything else falls to the multi-path branch.
						if (!strPath.Contains(";") && File.Exists(strPath)) 
                        {
                           _prodInfo.zipInt.addFileToZip(strPath);

                            {
                                RegValuePair rvp = _values.FindWithName(currentValueName);
                                rvp.Files.Add(strPath);

                                // For the main and enterprise menu files, the partial menu files
                                // they reference are archived as well.
                                if ((RegKeyMatch("General Configuration\\MenuFile")
                                        || RegKeyMatch("General Configuration\\EnterpriseMenuFile")
                                        )
                                    && CurrentValType == ValType.String)
                                {
                                    string menuFile = StringVal;

                                    //Need to get the variations without just digging through the registry on our own.
                                    Autodesk.AutoCAD.Customization.CustomizationSection cs =
                                        new Autodesk.AutoCAD.Customization.CustomizationSection(menuFile);

                                    foreach (string supportCuiItem in cs.PartialCuiFiles)
                                    {
                                        // Each partial menu is resolved through the product's
                                        // support search, and only files that exist are added.
                                        string fileFound = Migrator.FindFirstDefaultSupportFile(
                                                                        _prodInfo.isAcad, supportCuiItem, _prodInfo.m_regRootKey);

                                        if (File.Exists(fileFound))
                                        {
                                            _prodInfo.zipInt.addFileToZip(fileFound);

                                            {
                                                rvp.Files.Add(fileFound);
                                            }

                                        }
                                    }
                                }
                            }
                            break;   //Force out of the loop when a match is found
                        }

                        //Multiple files path
                        else
                        {
                            bool fToolPalette = false;

                            // Tool palette paths need their image and Palettes subfolders too, so
                            // they use the palette-specific finder.
                            if (RegKeyMatch("General\\ToolPalettePath")
                                || RegKeyMatch("General\\AuthorPalettePath"))
                            {
                                fToolPalette = true;
                            }
                            
                            //Split the incoming Ext string into 
                            // areas where the dlg div was: Source, Destination [, ThirdValue]
                            string[] rgExtSplit = nxtTrans.Extension.Split(new[] { ';' }, 100);
                            // Both lists split on ";" into at most 100 parts; empty path parts are
                            // skipped below.
                            string[] rgPathSplit = StringVal.Split(new[] { ';' }, 100);

                            foreach (string strExtItem in rgExtSplit)
                            {
                                foreach (string strFilePath in rgPathSplit)
                                {
                                    if (strFilePath.Length == 0) 
                                    {
                                        continue;
                                    }
                                try
                                {
                                        bool areNetworkedFiles = MigUtil.IsNetworkPath(_prodInfo.EnvVars.Expand(strFilePath));

									    // Network locations are skipped unless the user chose to
									    // include networked files.
									    if (areNetworkedFiles && !profileMigrator.IncludeNetworkedFiles)
									    {
										    continue;
									    }

                                        string [] rgCorrectList = null;
                                    
                                    if(fToolPalette) //Use the special paletteFile finder function
                                    { 
                                        rgCorrectList = CreateToolPaletteFileList(strFilePath, strExtItem);
                                    }
                                    else    //Use the standard file finder function
                                    {
                                        rgCorrectList = CreateFileList(strFilePath, strExtItem);
                                    }

                                        if (rgCorrectList == null)
                                        {
                                            continue;
                                        }
                                    foreach (string strFound in rgCorrectList)
                                    {
                                        _prodInfo.zipInt.addFileToZip(strFound);

                                        {
                                            RegValuePair rvp = _values.FindWithName(currentValueName);
                                            rvp.Files.Add(strFound);
                                        }
                                    }
                                }
                                catch (System.ArgumentException)
                                {
                                    //Continue
                                }
                            }
                            }

                            return;         //Found the matching trans rule.
                        }
                    }
                }
            }
        }

        // the list will be the files that meet the criteria that are in the "path" directory, it's child directory &
        // the ".\Palettes" & ".\Palettes\Images" since that's what palette credits requires

        /// <summary>
        /// Finds the proper list of palette files
        /// </summary>
        /// <param name="path"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        private string[] CreateToolPaletteFileList(string path, string extension)
        {
            // The search covers the path, its Images folder, its Palettes folder and
            // Palettes\Images; the image folders always use the fixed image extensions rather than
            // the rule's.
            string palDir = Path.Combine("Palettes", "Images");

            StringCollection strCollect = new StringCollection();

            //First check directly in the tree
            // Send in special ";" seperated extension stuff.
            var stringExtensions = new[]
            {
                new { Path = path,                                              Ext = extension },
                new { Path = Path.Combine(path, "Images"),                      Ext = "bmp;jpg;png;gif;tif" },
                new { Path = Path.Combine(path, "Palettes"),                    Ext = extension },
                new { Path = Path.Combine(path, palDir),                        Ext = "bmp;jpg;png;gif;tif" },
            };

            foreach (var stringInfo in stringExtensions)
            {
                var strings = stringInfo.Ext.Split(
                    new[] { ';' },
                    StringSplitOptions.RemoveEmptyEntries);

            foreach (string ext in strings)
            {
                    // Each extension is searched on its own, so "bmp;jpg" makes two calls per
                    // folder.
                    string[] files = CreateFileList(stringInfo.Path, ext);
                if (files != null)
                {
                    strCollect.AddRange(files);
                }
            }
            }

            // An empty result gives a zero-length array, not null.
            string[] rgStrings = new string[strCollect.Count];
            strCollect.CopyTo(rgStrings, 0);
         
            return rgStrings;
        }

        /// <summary>
        /// Provides a string collection of all values currently stored in the container.
        /// </summary>
        /// <returns>Returns a string collection of all values currently stored in the container.</returns>
        internal override StringCollection GetSrcValueNames()
        {
            StringCollection strCollect = new StringCollection();

            foreach(RegValuePair rvp in _values)
            {
                strCollect.Add(rvp.Name);
            }

            return strCollect;
        }

        /// <summary>
        /// Provides a single string value from the collection of values.
        /// </summary>
        /// <param name="valueName">The name of the value.</param>
        /// <returns>Returns a specific value form the collection.</returns>
        internal override object GetSrcValue(string valueName)
        {
            RegValuePair rvp = _values.FindWithName(valueName);

            if(rvp == null)return null;

            return rvp.Value;
        }
        
        /// <summary>
        /// Provides a string collection of all the direct child node keys.
        /// </summary>
        /// <returns>Returns a string collection of all the direct child node keys.</returns>
        internal override StringCollection GetSrcSubKeyNames()
        {
            StringCollection strColl = new StringCollection();

            foreach (RegEntry nxtKey in _prodInfo.dataFile.RegNodes)
            {
                //Search the names of all keys that are currently loaded and return all that are one level deeper than this node.
                string strSrcName = NodeName + "\\";
                // A child must be longer than this node's name plus the separator, so the node
                // itself never matches.
                int fIndex = strSrcName.Length;

                // Key names are compared without regard to case.
                if (fIndex < nxtKey.NodeName.Length && nxtKey.NodeName.ToLowerInvariant().StartsWith(strSrcName.ToLowerInvariant()))
                {
                    //nxtKey is a child node
                    string strTemp = nxtKey.NodeName.Substring(fIndex);

                    // Names that still hold a backslash are grandchildren or deeper and are left
                    // out.
                    if (strTemp.Contains(@"\") == false)
                    {
                        //Okay we have a directly child node
                        strColl.Add(strTemp);
                    }
                }
            }

            return strColl;
        }
    }
}
