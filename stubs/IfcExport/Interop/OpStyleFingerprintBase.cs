// Stand-in for the host IFC export module's OpStyleFingerprintBase: not the real host.
namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>What makes two styles the same on import.</summary>
    public class OpStyleFingerprintBase
    {
    }
}
