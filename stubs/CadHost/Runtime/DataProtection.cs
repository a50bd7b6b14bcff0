// Stand-in for the host CAD program's DataProtection helpers: not the real host.
// Data is protected for the current user (ProtectedData) and carried as Base64 text.
using System;
using System.Security.Cryptography;

namespace Autodesk.AutoCAD.Runtime
{
    public static class DataProtection
    {
        public static string ProtectFromArray(byte[] data)
        {
            if (data == null || data.Length == 0)
                return string.Empty;
            return Convert.ToBase64String(ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser));
        }

        /// <summary>Null or empty text gives no data.</summary>
        public static byte[] UnprotectToArray(string protectedText)
        {
            if (string.IsNullOrEmpty(protectedText))
                return null;
            return ProtectedData.Unprotect(Convert.FromBase64String(protectedText), null, DataProtectionScope.CurrentUser);
        }
    }
}
