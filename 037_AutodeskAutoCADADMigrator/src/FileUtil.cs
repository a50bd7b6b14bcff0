/*
 * Computes MD5 checksums as text, so files and entries can be compared by comparing strings. The
 * file overload opens and disposes its stream. The stream overload hashes the stream but leaves
 * closing it to the caller.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// File checksums for the file, folder and zip comparers.
    /// </summary>
    public class FileUtil
    {
        public static bool isMd5Same(string baseFile, string refFile)
        {
            return GetMd5(baseFile) == GetMd5(refFile);
        }

        public static string GetMd5(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                return GetMd5(stream);
            }
        }

        public static string GetMd5(Stream stream)
        {
            using (MD5 md5 = MD5.Create())
            {
                // BitConverter gives two hex digits per byte joined by hyphens, so each 16-byte
                // hash becomes 47 characters.
                return BitConverter.ToString(md5.ComputeHash(stream));
            }
        }
    }
}
