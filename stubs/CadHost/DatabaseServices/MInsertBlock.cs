// Stand-in for the host CAD program's MInsertBlock: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class MInsertBlock : BlockReference
    {
        private int columns = 1, rows = 1;
        private double columnSpacing, rowSpacing;

        public MInsertBlock() { }
        public MInsertBlock(Geometry.Point3d position, ObjectId blockTableRecord, int columns, int rows, double columnSpacing, double rowSpacing)
            : base(position, blockTableRecord)
        {
            this.columns = columns; this.rows = rows; this.columnSpacing = columnSpacing; this.rowSpacing = rowSpacing;
        }

        public int Columns { get => columns; set { AssertWriteEnabled(); columns = value; } }
        public int Rows { get => rows; set { AssertWriteEnabled(); rows = value; } }
        public double ColumnSpacing { get => columnSpacing; set { AssertWriteEnabled(); columnSpacing = value; } }
        public double RowSpacing { get => rowSpacing; set { AssertWriteEnabled(); rowSpacing = value; } }
    }
}
