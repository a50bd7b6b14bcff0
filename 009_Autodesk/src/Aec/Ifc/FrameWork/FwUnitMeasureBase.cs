/*
 * Abstract disposable base for unit measures with an underscore separator constant and the
 * standard Dispose pattern, whose Dispose(bool) does nothing here so subclasses can override it.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwUnitMeasureBase : System.IDisposable 
    {
        // Attributes, Members  
        public const string c_SEP = "_";

        public FwUnitMeasureBase()
        { 
        }

        void hsa()
        {  
        }

        // Methods 
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization because Dispose(true) has already run.
            System.GC.SuppressFinalize(this);
        }
    }
}
