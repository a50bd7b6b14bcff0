// Stand-in for the host CAD program's ViewTableRecord: not the real host. A view: its centre and size in the plan.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ViewTableRecord : SymbolTableRecord
    {
        private Point2d centerPoint;
        private double width = 1, height = 1;

        public ViewTableRecord() { }

        public Point2d CenterPoint { get => centerPoint; set { AssertWriteEnabled(); centerPoint = value; } }
        public double Width { get => width; set { AssertWriteEnabled(); width = value; } }
        public double Height { get => height; set { AssertWriteEnabled(); height = value; } }
    }
}
