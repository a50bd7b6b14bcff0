// Stand-in for the host CAD program's DuplicateRecordCloning: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DuplicateRecordCloning
    {
        NotApplicable = 0,
        Ignore = 1,
        Replace = 2,
        MangleName = 3
    }
}
