/*
 * Holds one registry key and, once SetCurrentValue has been called, one of its values, as the
 * abstract base that concrete entries extend with source reading, destination writing and file
 * copying. RegWalker loads a value into an entry, passes the entry to a validator, and then writes
 * the value to the destination, so the value fields describe whichever value was set last.
 * RegKeyMatch tests the current key and value against a partial key path. HandleMultiPath merges a
 * ';'-separated source path list into the destination default, and the helpers gather files from a
 * folder whose path may hold environment variables.
 */
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Autodesk.AutoCAD.CustomMigrator
{
    public abstract class RegEntry
    {
        /// <summary>
        /// SubNode marks an entry that stands for a key, and SetCurrentValue switches it to Value,
        /// which lets a validator tell a value call from a subkey call.
        /// </summary>
        public enum Type
        {
            SubNode = 0,
            Value = 1
        }

        public string NodeName;

        public string currentValueName;
        /// <summary>
        /// Set by RegWalker on the entries for a node ending in \Profiles, whose subkeys are then
        /// treated as individual profiles.
        /// </summary>
        public bool rootProfileNode;
        internal ProductInfo _prodInfo;

        public enum ValType
        {
            Unknown = 0,
            String = 1,
            DWord = 2,
            Binary = 3
        }

        public Type eType;

        public ValType CurrentValType;
        public string StringVal;
        public int DWordVal;
        public byte[] ArrayVal;

        internal abstract bool CreateDestinationEntry();
        internal abstract void DeleteDestinationEntry();
        internal abstract bool ValidateSource();
        internal abstract bool WriteDestinationValue(ProfileMigrator Caller,
            RegWalker.RegEntryAction action);
        internal abstract StringCollection GetFiles(ProfileMigrator Caller, string profileName);
        internal abstract void CopyFiles(ProfileMigrator Caller, RegValuePair sourceValue, StringCollection sc);
        internal abstract StringCollection GetSrcValueNames();
        internal abstract object GetSrcValue(string value);
        internal abstract StringCollection GetSrcSubKeyNames();

        internal RegEntry()
        {
        	//Constructor
            eType = Type.SubNode;
        }

        public RegEntry(string sourceNodeName, ProductInfo prodInfo)
        {
           NodeName = sourceNodeName;
           eType = Type.SubNode;
           _prodInfo = prodInfo;
        }

        /// <summary>
        /// The value must not be null, because its runtime type picks the field. An Int32 becomes
        /// DWord, a string becomes String and a byte array becomes Binary. Any other type returns
        /// with CurrentValType and the value fields unchanged, though the name and eType are
        /// already updated.
        /// </summary>
        public void SetCurrentValue( string valueName, object value )
        {
            currentValueName = valueName;
            eType = Type.Value;
 
            if( value.GetType() == typeof( System.Int32 ) )
            {
                CurrentValType = ValType.DWord;
                DWordVal = (System.Int32)value;
                return;
            }

            if( value.GetType() == typeof( System.String ) )
            {
                CurrentValType = ValType.String;
                StringVal = (System.String)value;
                return;
            }

            if( value.GetType() == typeof( System.Byte[] ) )
            {
                CurrentValType = ValType.Binary;
                ArrayVal = (System.Byte[])value;
                return;
            }

        }

        /// <summary>
        /// Splits the key at its last backslash into a node part and a value name. The value name
        /// must equal currentValueName, ignoring case, and NodeName must end with the node part,
        /// ignoring case; a key with no backslash matches only when NodeName is null. For example,
        /// "General\ACAD" matches an entry whose NodeName ends in "\General" and whose current
        /// value is "acad". An entry that stands for a key has no current value name, so it never
        /// matches.
        /// </summary>
        internal bool RegKeyMatch(string partialRegKey)
        {
            bool bMatchName = false;
            bool bMatchNodeName = false;

            int nPos = partialRegKey.LastIndexOf(@"\");
            string regKeyName=null;
            string regKeyNodeName=null;

            if (nPos == -1)
            {
                // No node name is given so we will check for either NULL or empty node name
                regKeyName = partialRegKey;
            }
            else
            {
                regKeyName = partialRegKey.Substring(nPos + 1);
                regKeyNodeName = partialRegKey.Substring(0, nPos);
            }

            // The sub node name is null if this is a sub node entry
            if (regKeyName != null && string.Compare(regKeyName, this.currentValueName, true, CultureInfo.InvariantCulture) == 0)
            {
                bMatchName = true;
            }

            if ((this.NodeName == null && regKeyNodeName == null) ||
                (this.NodeName != null && regKeyNodeName != null &&
                 this.NodeName.ToLowerInvariant().EndsWith(regKeyNodeName.ToLowerInvariant())))
            {
                bMatchNodeName = true;
            }

            if (bMatchName == true)
            {
                return bMatchNodeName;
            }

            return false;
        }

        /// <summary>
        /// If the source reg entry value is a ';' separated list of pathnames this function will
        /// check the current value for 'pathnames'
        /// </summary>
        /// <param name="profileMigrator"></param>
        /// <returns></returns>
        public string HandleMultiPath(ProfileMigrator profileMigrator)
        {
            string validPaths = "";
            bool createBackupProfs = true;
            // A null destination default leaves nothing to merge with, so the source value is
            // returned as it is.
            string strDefaultVal = (string)profileMigrator.GetDefaultEntry(this, profileMigrator.DestProdInfo.m_regRootKey);

            if (null == strDefaultVal)
            {
                return this.StringVal;
            }
            strDefaultVal = profileMigrator.DestProdInfo.EnvVars.Expand(strDefaultVal);

            StringCollection sc = new StringCollection();
            // Empty pieces are dropped, so doubled or trailing ';' add nothing, and at most 100
            // pieces are made, with the last one holding any remainder.
            sc.AddRange( strDefaultVal.Split( new char[]{ ';' }, 100, System.StringSplitOptions.RemoveEmptyEntries ) );

            string [] splitValue = this.StringVal.Split( new char[]{ ';' }, 100, System.StringSplitOptions.RemoveEmptyEntries );

            for( int ii=0; ii < splitValue.Length; ii++ )
			{
                // If we have something like a trailing ';' just ignore it
                string val = splitValue[ii]; 
                val = val.TrimEnd( new char[]{ '\\' } );

                if( val.Length > 0 )
                {
                    string strNewFilePath = profileMigrator.TranslateFilePath(val);
                    strNewFilePath = strNewFilePath.Trim( ); // Trailing characters cause file not found errors sometimes

					bool bPathExists = false;
					
                    // Check if this path already exist in the default value
                    for( int kk = 0; kk < sc.Count; kk++ )
                    {
                        string defVal = sc[kk];

                        // Clears createBackupProfs when the first source entry, env-encoded,
                        // equals a default entry checked so far, which decides below whether the
                        // defaults go last or first.
                        if( StringUtil.EqualsIgnoreCase( profileMigrator.DestProdInfo.EnvVars.Encode(defVal),
                                profileMigrator.SrcProdInfo.EnvVars.Encode(splitValue[0]) ) )
                        {
                            createBackupProfs = false;
                        }

                        defVal = defVal.TrimEnd( new char[]{ '\\'});

                        // The comparison ignores case and trailing backslashes, and a translated
                        // path already among the defaults is left out of validPaths so it does not
                        // appear twice.
                        if( defVal.ToLowerInvariant().Equals( strNewFilePath.ToLowerInvariant() ) )
                        {
							bPathExists = true;
							break;
						}
                    }

					if( !bPathExists )
					{
						validPaths = validPaths + strNewFilePath + ";";
					}
				}

			}
			// Example: with defaults "D1;D2" and source "S1;D1", where S1 translates to N1 and S1
			// is not a default, the result is "N1;D1;D2". If the first source entry had matched a
			// default and only N1 were new, the result would be "D1;D2;N1".
			if( createBackupProfs )
			{
				// Include the default profile in validPaths string
				strDefaultVal = strDefaultVal.TrimEnd( new char[]{ ';' } );
				return ( validPaths + strDefaultVal );
			}
			else
			{
				// A separator is added only when there is something to append after the defaults.
				if( !strDefaultVal.EndsWith(";") && validPaths.Length > 0 )
				{
					strDefaultVal = strDefaultVal + ";";
				}
				validPaths = validPaths.TrimEnd( new char[]{ ';' } );
				return ( strDefaultVal + validPaths ); 
			}

        }

        #region "Helper functions"
        /// <summary>
        /// Expands environment variables with this entry's product before looking. It returns null
        /// rather than an empty array when the folder is missing, and it matches "*." plus the
        /// extension, so "dwt" gives "*.dwt" and "*" gives "*.*".
        /// </summary>
        protected string[] CreateFileList(string path, string extension)
        {
            string _path = _prodInfo.EnvVars.Expand(path);

            if (Directory.Exists(_path))
            {
                string _extension = "*." + extension;
                return Directory.GetFiles(_path, _extension);
            }

            return null;
        }

        /// <summary>
        /// Gathers every file in the folder itself, then the .dwt files of each immediate
        /// subfolder, in that order. Deeper folders are not searched, and a missing folder gives an
        /// empty array, never null.
        /// </summary>
        protected string[] GetTemplateAndSheetFileList(string path)
        {
            // Add the dwts to the resultant string array.
            var result = CreateFileList(path, "*");
            result = result == null ? new string[] { } : result;

            // Check for template/sheet sets (folders) within the UserDataCache/Template folder.
            // (ie actual path: \UserDataCache\Template\Mechanical\*.dwt)
            var _path = _prodInfo.EnvVars.Expand(path);
            // A missing top-level folder yields no subfolders, as CreateFileList above
            // tolerates it.
            foreach (var path2 in Directory.Exists(_path) ? Directory.GetDirectories(_path) : new string[] { })
            {
                var arrResult = CreateFileList(path2, "dwt");
                arrResult = arrResult == null ? new string[] {} : arrResult;
                result = result.Concat(arrResult).ToArray();
            }
            
            // Return the dwt's and any template sets found
            return result;
        }
        #endregion

    }
}
