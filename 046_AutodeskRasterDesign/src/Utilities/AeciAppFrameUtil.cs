/*
 * Shared flag that MgdApiArx.Terminate checks before unloading AeciIbUi, and then clears.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.RasterDesign.Utilities
{
    public class AeciAppFrameUtil
    {
        public static bool bLoadedAeciIbUi = false;
    }
}
