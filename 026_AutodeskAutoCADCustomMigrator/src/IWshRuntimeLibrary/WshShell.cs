/*
 * Declares Windows Script Host COM types so managed code can create a shell object and shortcut
 * files without a generated interop assembly. A WshShell instance is used through IWshShell, and
 * its CreateShortcut returns an object marshaled as IDispatch that can be cast to IWshShortcut,
 * filled in, then saved with Save. Member order in each ComImport interface fixes its COM slot
 * layout, so members must not be reordered or dropped.
 */
using System;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    [ComImport, Guid("f935dc23-1cf0-11d0-adb9-00c04fd58a0b")]
    public interface IWshShortcut
    {
        string FullName { get; }
        string Arguments
        {
            get;
            set;
        }
        string Description
        {
            get;
            set;
        }
        string Hotkey
        {
            get;
            set;
        }
        string IconLocation
        {
            get;
            set;
        }
        /// <summary>
        /// RelativePath has only a setter here, so its value cannot be read back through this
        /// interface.
        /// </summary>
        string RelativePath { set; }
        string TargetPath
        {
            get;
            set;
        }
        int WindowStyle
        {
            get;
            set;
        }
        string WorkingDirectory
        {
            get;
            set;
        }

        void Load(string PathLink);
        void Save();
    }

    [ComImport, Guid("f935dc21-1cf0-11d0-adb9-00c04fd58a0b")]
    public interface IWshShell
    {
        object SpecialFolders { get; }
        object Environment(object Type);
        /// <summary>
        /// Optional COM arguments are passed as ref object, so each value has to be boxed in a
        /// local variable first.
        /// </summary>
        int Run(string Command, ref object WindowStyle, ref object WaitOnReturn);
        int Popup(string Text, ref object SecondsToWait, ref object Title, ref object Type);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateShortcut(string PathLink);
        string ExpandEnvironmentStrings(string Src);
        object RegRead(string Name);
        void RegWrite(string Name, ref object Value, ref object Type);
        void RegDelete(string Name);

    }

    /// <summary>
    /// The shell's COM class (its CLSID): created with new and used through IWshShell. It exists
    /// on Windows only.
    /// </summary>
    [ComImport, Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"), ClassInterface(ClassInterfaceType.None)]
    public class WshShell
    {
    }
}
