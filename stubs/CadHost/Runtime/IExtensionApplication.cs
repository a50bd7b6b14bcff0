// Stand-in for the host CAD program's IExtensionApplication: not the real host.
namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}
