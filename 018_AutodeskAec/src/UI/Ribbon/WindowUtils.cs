using System.Windows.Interop;

namespace Autodesk.Aec.UI.Ribbon
{
    // Since these methods are private in the dll 
    // we need to reimplement them here 
    // Don't want to reference the DLL
    internal static class WindowUtils
    {
        const int GWL_STYLE = -16;
        const int WS_MAXIMIZEBOX = 0x10000;
        const int WS_MINIMIZEBOX = 0x20000;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int GetWindowLong(System.IntPtr hwnd, int index);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int SetWindowLong(System.IntPtr hwnd, int index, int value);

        /// <summary>
        /// Both the minimize-box and maximize-box style bits are cleared. The
        /// handle is zero until the window's source exists, so this should be called after the
        /// window is initialized.
        /// </summary>
        internal static void DisableMinMaximizeButton(this System.Windows.Window window)
        {
            System.IntPtr hwnd = new WindowInteropHelper(window).Handle;
            var value = GetWindowLong(hwnd, GWL_STYLE);
            // Example: a style of 0x00CF0000 becomes 0x00CC0000.
            SetWindowLong(hwnd, GWL_STYLE, value & ~WS_MINIMIZEBOX & ~WS_MAXIMIZEBOX);
        }
    }
}
