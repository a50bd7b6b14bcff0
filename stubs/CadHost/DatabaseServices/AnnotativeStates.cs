// Stand-in for the host's AnnotativeStates (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum AnnotativeStates
    {
        NotApplicable,
        False,
        True,
    }
}
