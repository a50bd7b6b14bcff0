using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Reflection;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Some help on IdentityIni used in both managed and unmanaged code
    /// </summary>
    public class IdentityIniParser
    {
        #region APIs to read INI from file
        //Note that in order to support VS2010(.Net4) C++ Unmanaged Product projects, we do not put our helper functions in a helper support DLL
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern long GetPrivateProfileString(string section, string key, string defValue, StringBuilder value, int size, string filePath);
        #endregion

        #region helpers to get identity ini path
        public static string getIdentityIniPath()
        {
            return IdentityIniParser.IdentityFileName;
        }

        public static string GetVerifiedRootKey()
        {
            string identityIniPath = getIdentityIniPath();
            // Search order is the bare file name, the product language folder, then this
            // assembly's folder; if none exists an exception is thrown.
            if (!File.Exists(identityIniPath))
            {
                identityIniPath = Path.Combine(MigUtil.GetProductLanguageFolder(), identityIniPath);
                if (!File.Exists(identityIniPath))
                {
                    identityIniPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), getIdentityIniPath());
                    if (!File.Exists(identityIniPath))
                    {
                        throw new IdentityIniParser.INIException(IdentityIniParser.IniProblemType.FileNotExist);
                    }
                }
            }

            return GetVerifiedRootKey(identityIniPath);
        }

        public static string GetVerifiedRootKey(string IdentityIniPath)
        {
            // Read identity ini for Root Key
            string defValue = String.Empty;

            //! We're using a Global length of 512 characters here which should be more than
            //sufficient for the path that we and other products use.
            //! If needed this could be changed to grow based on the return value, see MSDN for details:
            //http://msdn2.microsoft.com/en-us/library/aa365568.aspx
            StringBuilder buffer = new StringBuilder(512);
            
            long nRetSize = (uint)GetPrivateProfileString(
                "ProductIdentity",
                "ProductRegistryRootKey",
                defValue,
                buffer,
                buffer.Capacity,
                IdentityIniPath);

            // Zero characters read means the key is missing or empty.
            if (nRetSize <= 0)
            {
                throw new IdentityIniParser.INIException(IdentityIniParser.IniProblemType.InvalidFileFormat);
            }

            String registryRootKey = buffer.ToString();
            // A valid root key has at least five backslash-separated parts; splitting into at most
            // five means any fewer is rejected.
            String[] names = registryRootKey.Split(new Char[] { '\\' }, 5);
            if (names.Length != 5)
            {
                throw new IdentityIniParser.INIException(IdentityIniParser.IniProblemType.InvalidFileFormat);
            }
                        
            return registryRootKey;
        }
        #endregion

        #region new code for vista support
        /// <summary>
        /// Defines the identity.ini filename.  If this changes for vista/etc .net apps
        /// we can change this one spot.
        /// </summary>
        public static string IdentityFileName = "identity.ini";
        #endregion

        #region IdentityIniParser exception class
        [Serializable]
        public class INIException : Exception
        {
            public INIException(IniProblemType prob)
            {
                Problem = prob;
            }

            public override void GetObjectData(
                System.Runtime.Serialization.SerializationInfo info,
                System.Runtime.Serialization.StreamingContext context)
            {
               
                base.GetObjectData(info, context);
            }

            public IniProblemType Problem
            {
                get;
                private set;
            }
        }
        #endregion

        public enum IniProblemType
        {
            FileNotExist = 1,
            InvalidFileFormat = 2,
            InvalidResourceKey = 3
        }
    }
}
