/*
 * Each public wrapper checks the platform on every call and forwards to either the kernel32 import
 * or the libdl import, so callers get one handle API for both. A handle from LoadLibrary must go
 * back through GetProcAddress and FreeLibrary, which take the same platform branch.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk
{
    /// <summary>
    /// Loads the SDK's native libraries and finds their functions: through kernel32 on Windows,
    /// through the dynamic loader (libdl) elsewhere, as under Mono on Linux.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// dlopen flag that resolves all of the library's symbols at load time instead of on first
        /// use.
        /// </summary>
        private const int RTLD_NOW = 2;

        /// <summary>
        /// Only Win32NT counts as Windows; every other platform value takes the libdl path.
        /// </summary>
        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static IntPtr LoadLibrary(String fileName)
        {
            return IsWindows ? LoadLibraryW(fileName) : dlopen(fileName, RTLD_NOW);
        }

        public static IntPtr GetProcAddress(IntPtr hModule, String procName)
        {
            return IsWindows ? GetProcAddressW(hModule, procName) : dlsym(hModule, procName);
        }

        public static bool FreeLibrary(IntPtr hModule)
        {
            // dlclose returns 0 on success, so comparing with zero gives the same true-on-success
            // bool as FreeLibrary.
            return IsWindows ? FreeLibraryW(hModule) : dlclose(hModule) == 0;
        }

        [DllImport("kernel32.dll", EntryPoint = "LoadLibraryW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibraryW(String lpFileName);

        /// <summary>
        /// kernel32 exports GetProcAddress only with a narrow-character name, so the symbol name is
        /// marshaled as ANSI.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr GetProcAddressW(IntPtr hModule, String procName);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary", SetLastError = true)]
        private static extern bool FreeLibraryW(IntPtr hModule);

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(String fileName, int flags);

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlsym(IntPtr handle, String symbol);

        [DllImport("libdl.so.2")]
        private static extern int dlclose(IntPtr handle);
    }
}
