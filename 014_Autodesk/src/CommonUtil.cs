using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;

namespace Autodesk
{
    /// <summary>
    /// Static helpers for packing versions, checking file signatures, and moving strings and byte
    /// buffers across the native boundary.
    /// </summary>
    internal class CommonUtil
    {
        #region Version

        /// <summary>
        /// Get the version number from parts.
        /// This will make version comparison not need reading from file and compare part by part
        /// </summary>
        /// <param name="major"></param>
        /// <param name="minor"></param>
        /// <param name="patch"></param>
        /// <param name="build"></param>
        /// <returns></returns>
        public static ulong GetVersionFromParts(ulong major, ulong minor, ulong patch, ulong build)
        {
            return (major << 48) | ((minor & 0xffff) << 32) | ((patch & 0xffff) << 16) | (build & 0xffff);
        }

        /// <summary>
        /// Loading the version from inFile location the assembly file.
        /// Use the version to compare if to load later or the one already loaded.
        /// </summary>
        /// <param name="inFile"></param>
        /// <returns></returns>
        public static ulong GetFileVersion(String inFile)
        {
            // Stays 0 when the file is missing or has no version resource, so an absent file
            // compares lower than any versioned one.
            ulong ver = 0;
            try
            {
                var vi = FileVersionInfo.GetVersionInfo(inFile);
                // The file's build and private parts fill the patch and build slots.
                ver = GetVersionFromParts((ulong)vi.FileMajorPart, (ulong)vi.FileMinorPart, (ulong)vi.FileBuildPart, (ulong)vi.FilePrivatePart);
            }
            catch { }
            return ver;
        }

        /// <summary>
        /// Returns null instead of throwing, both for an invalid path and for a root, which has no
        /// parent.
        /// </summary>
        public static String GetParentDirectory(String inPath)
        {
            String parentDirectory = null;
            try
            {
                parentDirectory = Directory.GetParent(inPath).FullName;
            }
            catch (Exception)
            {
            }
            return parentDirectory;
        }

        /// <summary>
        /// Get the current DLL path
        /// </summary>
        /// <returns></returns>
        public static String GetCurrentDllPath()
        {
            // DLLs are NOT Shadow copied (default for non-exe assemblies), so CodeBase is fine
            var uri = new UriBuilder(typeof(CommonUtil).Assembly.CodeBase);
            // UriBuilder.Path keeps percent escapes, so a folder name with a space would otherwise
            // stay as %20.
            var path = Uri.UnescapeDataString(uri.Path);
            return Path.GetFullPath(path);
        }

        public static String GetCurrentExePath()
        {
            String exePath = null;
            // The entry assembly is null when a native host started the runtime, so the process
            // main module gives the executable instead.
            if (Assembly.GetEntryAssembly() == null)
            {
                exePath = Process.GetCurrentProcess().MainModule.FileName;
            }
            else
            {
                var uri = new UriBuilder(Assembly.GetEntryAssembly().GetName().CodeBase);
                var path = Uri.UnescapeDataString(uri.Path);
                exePath = Path.GetFullPath(path);
            }
            
            return exePath;
        }

        /// <summary>
        /// Verify the certificate within the file or it's parent chain. To make sure this the the right dependency
        /// </summary>
        /// <param name="inFileName"></param>
        /// <returns></returns>
        public static bool VerifyCertificate(String inFileName)
        {
            // Collects DnsName values from the leaf subject, the leaf issuer and every chain
            // element. The file passes only when one of them equals the publisher string checked
            // below.
            HashSet<String> subjNames = new HashSet<string>();
            try
            {
                // Throws for an unsigned file. The catch below then leaves the set empty and the
                // result false.
                var certificate = new X509Certificate2(X509Certificate.CreateFromSignedFile(inFileName));
                // Revocation is checked online for the whole chain, with at most one minute for
                // fetching lists. Time validity is ignored, so a file signed with a since-expired
                // certificate still passes.
                X509Chain chain = new X509Chain
                {
                    ChainPolicy =
                    {
                        RevocationFlag = X509RevocationFlag.EntireChain,
                        RevocationMode = X509RevocationMode.Online,
                        UrlRetrievalTimeout = new TimeSpan(0, 1, 0),
                        VerificationFlags = X509VerificationFlags.IgnoreNotTimeValid
                    }
                };
                System.Diagnostics.Debug.WriteLine("Validating certificate....");
                
                // The hash check runs first and short-circuits, so no chain build or network
                // lookup happens for a file whose contents no longer match its signature.
                if (VerifyFileSignature(inFileName) && chain.Build(certificate))
                {
                    // The second argument picks the subject name (false) or the issuer name
                    // (true).
                    subjNames.Add(certificate.GetNameInfo(X509NameType.DnsName, false));
                    subjNames.Add(certificate.GetNameInfo(X509NameType.DnsName, true));
                    foreach (X509ChainElement chainElement in chain.ChainElements)
                    {
                        subjNames.Add(chainElement.Certificate.GetNameInfo(X509NameType.DnsName, false));
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Issues with certificate chain build:" + ex.Message.ToString());
            }
            // Exact, case-sensitive match, because HashSet<string> here uses the default ordinal
            // comparer.
            return subjNames.Contains("Autodesk, Inc.");
        }

        /// <summary>
        /// Mirrors the native file-info structure. Field order and Unicode marshalling must match,
        /// because WinVerifyTrust reads it by layout and by cbStruct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WinTrustFileInfo
        {
            public uint cbStruct;
            public string pcwszFilePath;
            public IntPtr hFile;
            public IntPtr pgKnownSubject;
        }

        /// <summary>
        /// Mirrors the native trust-data structure. Only cbStruct and the UI, revocation, union,
        /// file and provider fields are set; every other field stays zero.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct WinTrustData
        {
            public uint cbStruct;
            public IntPtr pPolicyCallbackData;
            public IntPtr pSIPClientData;
            public uint dwUIChoice;
            public uint fdwRevocationChecks;
            public uint dwUnionChoice;
            public IntPtr pFile;
            public uint dwStateAction;
            public IntPtr hWVTStateData;
            public IntPtr pwszURLReference;
            public uint dwProvFlags;
            public uint dwUIContext;
            public IntPtr pSignatureSettings;
        }

        [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
        private static extern int WinVerifyTrust(IntPtr hwnd, ref Guid pgActionID, ref WinTrustData pWVTData);

        /// <summary>
        /// Verify the Authenticode signature's hash matches the file's contents.
        /// </summary>
        private static bool VerifyFileSignature(String inFileName)
        {
            // cbStruct carries the marshalled size, which the native side uses to recognise the
            // structure it was given.
            var fileInfo = new WinTrustFileInfo { cbStruct = (uint)Marshal.SizeOf(typeof(WinTrustFileInfo)), pcwszFilePath = inFileName };
            IntPtr pFile = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WinTrustFileInfo)));
            try
            {
                // false: the block is freshly allocated, so there is no earlier content to
                // release.
                Marshal.StructureToPtr(fileInfo, pFile, false);
                var data = new WinTrustData
                {
                    cbStruct = (uint)Marshal.SizeOf(typeof(WinTrustData)),
                    dwUIChoice = 2, // WTD_UI_NONE
                    fdwRevocationChecks = 0, // WTD_REVOKE_NONE
                    dwUnionChoice = 1, // WTD_CHOICE_FILE
                    pFile = pFile,
                    dwProvFlags = 0x200 // WTD_HASH_ONLY_FLAG: the caller builds the chain
                };
                var action = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE"); // WINTRUST_ACTION_GENERIC_VERIFY_V2
                // Only a zero return counts as a valid signature; any error code, including the
                // one for an unsigned file, yields false.
                return WinVerifyTrust(IntPtr.Zero, ref action, ref data) == 0;
            }
            finally
            {
                // Frees the path string that StructureToPtr allocated for pcwszFilePath. This must
                // come before FreeHGlobal releases the block that holds the pointer.
                Marshal.DestroyStructure(pFile, typeof(WinTrustFileInfo));
                Marshal.FreeHGlobal(pFile);
            }
        }

        #endregion
        #region Share String Helper

        /// <summary>
        /// Convert a managed string to  UTF-8 string (that is used by C++)
        /// Caller needs to call free unmanaged pointer/string.
        /// </summary>
        /// <param name="managedString"></param>
        /// <returns></returns>
        public static IntPtr NativeUtf8FromString(String managedString)
        {
            // Throws on a null string. The caller releases the result with Marshal.FreeHGlobal or
            // FreeUnmanagedPtr.
            var len = System.Text.Encoding.UTF8.GetByteCount(managedString);
            // The one extra byte stays zero and acts as the C terminator. Example: "é" takes 2
            // UTF-8 bytes, so 3 bytes are allocated.
            byte[] buffer = new byte[len +1];
            System.Text.Encoding.UTF8.GetBytes(managedString, 0, managedString.Length, buffer, 0);
            IntPtr nativeUtf8 = Marshal.AllocHGlobal(buffer.Length);
            Marshal.Copy(buffer, 0, nativeUtf8, buffer.Length);
            return nativeUtf8;
        }

        /// <summary>
        /// Convert a string from pointer (that was a UTF-8 format) to c# string.
        /// </summary>
        /// <param name="nativeUtf8"></param>
        /// <returns></returns>
        public static String StringFromNativeUtf8(IntPtr nativeUtf8)
        {
            // The pointer must be non-zero and zero-terminated. The scan counts bytes up to the
            // first zero, and that zero is left out of the string.
            int len = 0;
            while (Marshal.ReadByte(nativeUtf8, len) != 0) ++len;
            byte[] buffer = new byte[len];
            Marshal.Copy(nativeUtf8, buffer, 0, buffer.Length);
            return System.Text.Encoding.UTF8.GetString(buffer);
        }

        /// <summary>
        /// Convert the inputData to a unmanaged pointer.
        /// Caller needs to call free unmanaged pointer.
        /// </summary>
        /// <param name="inputData"></param>
        /// <returns></returns>
        public static IntPtr UnmanagedPtrFromBytes(byte[] inputData)
        {
            // Null and empty input allocate nothing and return IntPtr.Zero, which FreeUnmanagedPtr
            // accepts.
            if (inputData == null || inputData.Length == 0)
            {
                return IntPtr.Zero;
            }
            IntPtr data = Marshal.AllocHGlobal(inputData.Length);
            Marshal.Copy(inputData, 0, data, inputData.Length);
            return data;
        }

        /// <summary>
        /// To free an unmanged pointer.
        /// </summary>
        /// <param name="unmanagedPointer"></param>
        public static void FreeUnmanagedPtr(IntPtr unmanagedPointer)
        {
            // Zero is skipped, so results for empty input can be passed here unconditionally.
            if (unmanagedPointer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// Convert an input string to UTF8 formated bytes.
        /// </summary>
        /// <param name="inString"></param>
        /// <returns></returns>
        public static byte[] ByteFromString(String inString)
        {
            // Unlike NativeUtf8FromString, no terminating zero is appended.
            if (inString == null)
            {
                return null;
            }
            return System.Text.Encoding.UTF8.GetBytes(inString);
        }
        #endregion

        #region Reflection helper

        /// <summary>
        /// Get description of an Enum class.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static String GetEnumDescription(Enum value)
        {
            // The value must be a single named member. For a combined or undefined value GetField
            // returns null and this line throws.
            object[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
            {
                return ((DescriptionAttribute)attributes[0]).Description;
            }
            else
            {
                return value.ToString();
            }
        }

        /// <summary>
        /// Convert a description to Enum value. Reverse operation of GetEnumDescription
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="description"></param>
        /// <returns></returns>
        public static T GetValueFromDescription<T>(string description)
        {
            var type = typeof(T);
            if (!type.IsEnum)
            {
                throw new InvalidOperationException();
            }
            // The first match wins. A member with a Description attribute is matched only by that
            // text, never by its name.
            foreach (var field in type.GetFields())
            {
                if (System.Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                    {
                        return (T)field.GetValue(null);
                    }
                }
                else
                {
                    if (field.Name == description)
                    {
                        return (T)field.GetValue(null);
                    }
                }
            }
            // No match returns the enum's zero value, which need not be a named member.
            return default(T);
        }
        #endregion
        #region System wrapper

        /// <summary>
        /// Get the tick count (calls Environment.TickCount).
        /// </summary>
        /// <returns></returns>
        public static int GetTickCount()
        {
            // Milliseconds since system start, as an int. It wraps to negative after about 24.9
            // days, so only differences between readings are meaningful.
            return Environment.TickCount;
        }
        #endregion
    }
}
