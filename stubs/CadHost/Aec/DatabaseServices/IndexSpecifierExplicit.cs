// Stand-in for the host's IndexSpecifierExplicit (Autodesk.Aec.DatabaseServices): not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.DatabaseServices
{
    public class IndexSpecifierExplicit : IndexSpecifier
    {
        public IndexSpecifierExplicit() { }
        public IntegerCollection IndexArray { get; } = new IntegerCollection();
    }
}
