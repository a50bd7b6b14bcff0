// Stand-in for the host IFC export module's OpObjectType: not the real host.
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>A drawing class that a factory exports.</summary>
    public class OpObjectType
    {
        public OpObjectType(RXClass rxClass) { RXClass = rxClass; }
        public RXClass RXClass { get; }
    }
}
