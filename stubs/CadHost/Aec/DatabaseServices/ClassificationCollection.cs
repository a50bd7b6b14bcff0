// Stand-in for the building-design layer's ClassificationCollection (a managed wrapper of its native classification list): not the real host.
namespace Autodesk.Aec.DatabaseServices
{
    public class ClassificationCollection : Autodesk.AutoCAD.Runtime.DisposableWrapper
    {
    }
}
