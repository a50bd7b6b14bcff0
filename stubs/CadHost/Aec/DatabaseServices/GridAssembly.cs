// Stand-in for the host's GridAssembly (Autodesk.Aec.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.DatabaseServices
{
    public class GridAssembly : Geo
    {
        public GridAssembly() { }
        private readonly List<GridAssemblyCell> m_cells = new List<GridAssemblyCell>();
        public int CellCount => m_cells.Count;
        public GridAssemblyCell GetCellAt(int index) => m_cells[index];
        public void AddCell(GridAssemblyCell cell) { AssertWriteEnabled(); m_cells.Add(cell); }
    }
}
