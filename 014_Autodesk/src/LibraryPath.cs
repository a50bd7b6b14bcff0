using System;

namespace Autodesk
{
    /// <summary>
    /// The file path where the PRIRORIO libraries are located.
    /// This can be as a relative path (then the path will be combined with folder of the caller (exe)).
    /// This can be set to a full path so that it not to combine with the caller's location to make a full path.
    /// </summary>
    internal static class LibraryPath
    {
        /// <summary>
        /// Empty means relative, so libraries are searched next to the DLL and the executable.
        /// </summary>
        public static String sLibraryPath = "";
    }
}
