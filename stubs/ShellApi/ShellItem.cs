// Stand-in for the shell API code pack: not the real one. The shell item of a path.
using System.IO;

namespace Microsoft.WindowsAPICodePack.Shell
{
    internal sealed class ShellItem : IShellItem2
    {
        internal ShellItem(string parsingName) { ParsingName = parsingName; }

        public string ParsingName { get; }

        public void GetAttributes(ShellNativeMethods.ShellFileGetAttributesOptions sfgaoMask, out ShellNativeMethods.ShellFileGetAttributesOptions psfgaoAttribs)
        {
            var has = ShellNativeMethods.ShellFileGetAttributesOptions.FileSystem;
            if (Directory.Exists(ParsingName)) has |= ShellNativeMethods.ShellFileGetAttributesOptions.Folder;
            psfgaoAttribs = has & sfgaoMask;
        }
    }
}
