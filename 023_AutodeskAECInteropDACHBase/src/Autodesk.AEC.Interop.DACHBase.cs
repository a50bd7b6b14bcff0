/*
 * Forwards the Modified event of the AutoCAD object event interface to a single delegate field, so
 * managed code receives each notification by assigning that delegate.
 */
namespace Autodesk.AEC.Interop.DACHBase {
    using System.Runtime.InteropServices;
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IAcadObjectEvents_SinkHelper : global::Autodesk.AutoCAD.Interop.Common.IAcadObjectEvents {
        
        /// <summary>
        /// Null until assigned, and while it is null, Modified notifications are dropped.
        /// </summary>
        public IAcadObjectEvents_ModifiedEventHandler m_ModifiedDelegate;
        
        public int m_dwCookie;
        
        public void Modified(Autodesk.AutoCAD.Interop.Common.AcadObject pObject) {
            // The null check keeps an unset delegate from throwing inside the event callback.
            if ((this.m_ModifiedDelegate != null)) {
                this.m_ModifiedDelegate(pObject);
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks, and each starts with no delegate and a
        /// zero cookie.
        /// </summary>
        internal IAcadObjectEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ModifiedDelegate = null;
        }
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IAcadObjectEvents_ModifiedEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Autodesk.AutoCAD.Interop.Common.AcadObject pObject);
}
