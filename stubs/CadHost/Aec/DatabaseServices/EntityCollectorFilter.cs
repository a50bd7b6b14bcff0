// Stand-in for the building-design layer's EntityCollectorFilter (a managed wrapper of its native entity filter): not the real host.
namespace Autodesk.Aec.DatabaseServices
{
    public class EntityCollectorFilter : Autodesk.AutoCAD.Runtime.DisposableWrapper
    {
    }
}
