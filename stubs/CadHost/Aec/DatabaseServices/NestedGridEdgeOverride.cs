// Stand-in for the host's NestedGridEdgeOverride (Autodesk.Aec.DatabaseServices): not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridEdgeOverride
    {
        public NestedGridEdgeOverride() { }
        public IntegerCollection EdgePath { get; } = new IntegerCollection();
    }
}
