/*
 * Connects Module1's application setup and teardown to the host's extension load cycle, running
 * InitializeApplication on load and UninitializeApplication on unload.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ExportLayout
{
    public class ExportLayoutManagedCppApplication : IExtensionApplication
    {
        public virtual void Initialize()
        {
            Module1.InitializeApplication();
        }

        public virtual void Terminate()
        {
            Module1.UninitializeApplication();
        }
    }
}
