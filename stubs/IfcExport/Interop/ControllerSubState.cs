// Stand-in for the host IFC export module's ControllerSubState: not the real host.
namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>Why an export run was aborted.</summary>
    public enum ControllerSubState
    {
        None,
        IOFileStreamProblem,
        AOutOfMemoryException,
        AWindowsExternal,
    }
}
