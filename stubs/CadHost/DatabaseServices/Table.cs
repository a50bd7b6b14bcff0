// Stand-in for the host CAD program's Table: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// This stub always builds each cell array from a zero size, so every cell holds a fresh Cell
    /// until SetSize is called again.
    /// </summary>
    public class Table : BlockReference
    {
        public Table() { }
        private TableBreakOptions m_breakOptions;
        public TableBreakOptions BreakOptions { get => m_breakOptions; set { AssertWriteEnabled(); m_breakOptions = value; } }
        private Vector3d m_direction = Vector3d.XAxis;
        public Vector3d Direction { get => m_direction; set { AssertWriteEnabled(); m_direction = value; } }
        private double m_breakSpacing;
        public double BreakSpacing { get => m_breakSpacing; set { AssertWriteEnabled(); m_breakSpacing = value; } }
        private Cell[,] m_cells = new Cell[0, 0];
        private readonly List<double> m_breakHeights = new List<double>();
        private readonly ObjectIdCollection m_dataLinks = new ObjectIdCollection();
        internal int RowCount => m_cells.GetLength(0);
        internal int ColumnCount => m_cells.GetLength(1);
        internal Cell CellAt(int row, int column) => m_cells[row, column];
        public void SetSize(int rows, int columns) { AssertWriteEnabled(); m_cells = new Cell[rows, columns]; for (int r = 0; r < rows; r++) for (int c = 0; c < columns; c++) m_cells[r, c] = new Cell(); }
        public CellRange Cells => new CellRange(this);
        public RowsCollection Rows => new RowsCollection(this);
        public ColumnsCollection Columns => new ColumnsCollection(this);
        public double GetBreakHeight(int index) => index < m_breakHeights.Count ? m_breakHeights[index] : 0;
        public void SetBreakHeight(int index, double height) { AssertWriteEnabled(); while (m_breakHeights.Count <= index) m_breakHeights.Add(0); m_breakHeights[index] = height; }
        public double GetBreakSpacing() => m_breakSpacing;
        /// <summary>
        /// Always gives an empty collection in this stub, since nothing ever fills m_dataLinks; in
        /// the host this returns the data links attached to the table.
        /// </summary>
        public ObjectIdCollection GetDataLink() { var ids = new ObjectIdCollection(); foreach (ObjectId id in m_dataLinks) ids.Add(id); return ids; }
        private int blockVersion;

        /// <summary>Computes the table's drawn block again (the stand-in counts the computations).</summary>
        public void RecomputeTableBlock(bool forceUpdate) { AssertWriteEnabled(); blockVersion++; }
    }
}
