// Stand-in for the host CAD program's MlineStyle: not the real host. A multiline style: its name, its elements
// (lines at offsets, with colours), how its ends and joints are drawn, its fill. Angles are in radians.
// Drawing text: 5 MlineStyle Owner=<ACAD_MLINESTYLE dictionary> Key=NAME Name=NAME Elements="0.5,1;-0.5,5"
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class MlineStyle : DBObject
    {
        private string name = "";
        private string description = "";
        private MlineStyleElementCollection elements = new MlineStyleElementCollection();
        private double startAngle = System.Math.PI / 2;
        private double endAngle = System.Math.PI / 2;
        private Autodesk.AutoCAD.Colors.Color fillColor = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByLayer, 256);
        private bool filled, showMiters, startSquareCap, endSquareCap, startRoundCap, endRoundCap, startInnerArcs, endInnerArcs;

        public MlineStyle() { }

        public string Name { get => name; set { AssertWriteEnabled(); name = value; } }
        public string Description { get => description; set { AssertWriteEnabled(); description = value; } }

        /// <summary>The elements, largest offset first. Settable for the drawing text.</summary>
        public MlineStyleElementCollection Elements { get => elements; set { AssertWriteEnabled(); elements = value ?? new MlineStyleElementCollection(); } }

        public double StartAngle { get => startAngle; set { AssertWriteEnabled(); startAngle = value; } }
        public double EndAngle { get => endAngle; set { AssertWriteEnabled(); endAngle = value; } }
        public bool ShowMiters { get => showMiters; set { AssertWriteEnabled(); showMiters = value; } }
        public bool StartSquareCap { get => startSquareCap; set { AssertWriteEnabled(); startSquareCap = value; } }
        public bool EndSquareCap { get => endSquareCap; set { AssertWriteEnabled(); endSquareCap = value; } }
        public bool StartRoundCap { get => startRoundCap; set { AssertWriteEnabled(); startRoundCap = value; } }
        public bool EndRoundCap { get => endRoundCap; set { AssertWriteEnabled(); endRoundCap = value; } }
        public bool StartInnerArcs { get => startInnerArcs; set { AssertWriteEnabled(); startInnerArcs = value; } }
        public bool EndInnerArcs { get => endInnerArcs; set { AssertWriteEnabled(); endInnerArcs = value; } }
        public bool Filled { get => filled; set { AssertWriteEnabled(); filled = value; } }
        public Autodesk.AutoCAD.Colors.Color FillColor { get => fillColor; set { AssertWriteEnabled(); fillColor = value; } }
    }
}
