// Stand-in for the host IFC export module's OpGuidGenerator: not the real host.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>IFC global ids: 22 characters of the IFC base-64 alphabet from a GUID.</summary>
    public static class OpGuidGenerator
    {
        private const string Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";

        public static string GenerateGUID() => Compress(Guid.NewGuid());

        /// <summary>The same drawing object always gets the same id (from its drawing and handle).</summary>
        public static string GenerateGUID(ObjectId id)
        {
            var bytes = new byte[16];
            var text = System.Text.Encoding.UTF8.GetBytes((id.Database?.GetHashCode() ?? 0) + ":" + id.Handle);
            using (var md5 = System.Security.Cryptography.MD5.Create())
                Array.Copy(md5.ComputeHash(text), bytes, 16);
            return Compress(new Guid(bytes));
        }

        private static string Compress(Guid guid)
        {
            var bits = new System.Text.StringBuilder("0000");
            foreach (var b in guid.ToByteArray()) bits.Append(Convert.ToString(b, 2).PadLeft(8, '0'));
            var s = new char[22];
            for (int i = 0; i < 22; i++) s[i] = Chars[Convert.ToInt32(bits.ToString(i * 6, 6), 2)];
            return new string(s);
        }
    }
}
