// Stand-in for the host's sheet-set manager COM types: not the real host.
namespace Autodesk.AutoCAD.Interop
{
    public interface IAcSmEvents
    {
        void OnChanged(AcSmEvent eventcode, IAcSmPersist comp);
    }
}
