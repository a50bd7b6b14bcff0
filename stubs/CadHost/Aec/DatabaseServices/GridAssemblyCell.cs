// Stand-in for the host's GridAssemblyCell (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class GridAssemblyCell
    {
        public GridAssemblyCell() { }
        public bool IsVoid { get; set; }
        public bool WasTransfered { get; set; }
        public bool IsLeafCell { get; set; } = true;
    }
}
