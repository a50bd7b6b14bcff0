/*
 * Holds one P/Invoke import from userdata.dll whose result is a raw native string pointer.
 */
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.CustomMigrator
{
    static class NativeMethods
    {
        [DllImport("userdata.dll", EntryPoint = "acudGetProductUILanguage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern System.IntPtr acudGetProductUILanguage();
    }
}
