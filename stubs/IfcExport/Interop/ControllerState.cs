// Stand-in for the host IFC export module's ControllerState: not the real host.
namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>State of an export run; an object's AbortOperation sets FATAL_ERROR.</summary>
    public enum ControllerState
    {
        OK,
        FATAL_ERROR,
    }
}
