using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ExportLayout.Wrappers
{
    public sealed class AcInternalSvc
    {
        /// <summary>
        /// The native result is ignored, so an invalid viewport number does not raise an error.
        /// </summary>
        public static void SetCurrentViewport(int vpNumber)
        {
            Module1.acedSetCurrentVPort(vpNumber);
        }

        public static void SwitchToModelSpace()
        {
            // A non-OK status is rethrown as the host's managed exception.
            Acad.ErrorStatus es = (Acad.ErrorStatus)Module1.acedMspaceModelDoc();
            if (es != Acad.ErrorStatus.eOk)
            {
                Interop.ThrowExceptionForErrorStatus((int)es);
            }
        }
    }
}
