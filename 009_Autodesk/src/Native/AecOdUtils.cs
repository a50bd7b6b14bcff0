// Native half of the mixed-mode module: the handle utilities of AecIfcFrameworkCpp.dll, absent here and
// declared as the module declares its native entry points; they cannot run here.
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork.OdDaiUtil
{
    public static unsafe class AecOdUtils
    {
        /// <summary>The step line number of the native object behind the handle.</summary>
        [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "OdDAIObjectIdToUInt", ExactSpelling = true)]
        public static extern ulong OdDAIObjectIdToUInt(OdDAIObjectId* hId);
    }
}
