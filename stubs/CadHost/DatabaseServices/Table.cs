// Stand-in for the host CAD program's Table entity: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Table : BlockReference
    {
        private int blockVersion;

        /// <summary>Computes the table's drawn block again (the stand-in counts the computations).</summary>
        public void RecomputeTableBlock(bool forceUpdate) { AssertWriteEnabled(); blockVersion++; }
    }
}
