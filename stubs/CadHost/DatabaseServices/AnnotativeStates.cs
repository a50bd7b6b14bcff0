// Stand-in for the host CAD program's AnnotativeStates: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum AnnotativeStates
    {
        False = 0,
        True = 1,
        NotApplicable = 2
    }
}
