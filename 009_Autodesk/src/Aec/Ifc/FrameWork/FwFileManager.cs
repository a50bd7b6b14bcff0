/*
 * Static helpers that query the native IFC state. Each fetches the shared object from
 * get_ifc_static and passes it to a CommonWrapperLib call, returning either the file pointer or
 * whether a filename is set or the file is open.
 */
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork {
    class FwFileManager {
        public unsafe static IfcFile* GetIfcFile() {
            IfcFile* fileRet = CommonWrapperLib.get_ifc_file(CommonWrapperLib.get_ifc_static()); return fileRet;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe static bool HasFileName() {
            bool ret = CommonWrapperLib.has_ifc_filename(CommonWrapperLib.get_ifc_static()); return ret;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe static bool IsOpened() {
            bool ret = CommonWrapperLib.is_ifc_file_opened(CommonWrapperLib.get_ifc_static()); return ret;
        }
    }
}
