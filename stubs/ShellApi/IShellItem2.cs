// Stand-in for the shell API code pack: not the real one. A shell item: here a file or folder path.
namespace Microsoft.WindowsAPICodePack.Shell
{
    public interface IShellItem2
    {
        string ParsingName { get; }

        /// <summary>Gives those of the asked attributes that the item has.</summary>
        void GetAttributes(ShellNativeMethods.ShellFileGetAttributesOptions sfgaoMask, out ShellNativeMethods.ShellFileGetAttributesOptions psfgaoAttribs);
    }
}
