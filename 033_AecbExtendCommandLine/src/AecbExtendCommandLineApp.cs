/*
 * Plugs the command-line search provider into the host's extension lifecycle: loading the assembly
 * registers it and unloading removes it again.
 */
using Autodesk.AutoCAD.Runtime;

namespace AecbExtendCommandLine
{
    public class AecbExtendCommandLineApp : IExtensionApplication
    {
        void IExtensionApplication.Initialize()
        {
            AecbExtendCommandLineService.RegisterAecbCommandLineSearcher();
        }

        void IExtensionApplication.Terminate()
        {
            AecbExtendCommandLineService.UnRegisterAecbCommandLineSearcher();
        }
    }
}
