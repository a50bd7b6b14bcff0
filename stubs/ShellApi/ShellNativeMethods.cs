// Stand-in for the shell API code pack: not the real one.
using System;
using System.IO;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public static class ShellNativeMethods
    {
        [Flags]
        public enum ShellFileGetAttributesOptions : uint
        {
            FileSystem = 0x40000000,
            Folder = 0x20000000
        }

        /// <summary>The shell item of an existing file or folder (0), or a failure code (negative) and null.</summary>
        public static int SHCreateItemFromParsingName(string path, IntPtr pbc, ref Guid riid, out IShellItem2 shellItem)
        {
            shellItem = null;
            if (string.IsNullOrEmpty(path) || !(File.Exists(path) || Directory.Exists(path)))
                return unchecked((int)0x80070002);
            shellItem = new ShellItem(Path.GetFullPath(path));
            return 0;
        }
    }
}
