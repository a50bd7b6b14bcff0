// Stand-in for the host CAD program's AnnotationScale: not the real host. A named ratio of paper units to
// drawing units, kept in the named objects dictionary "ACAD_SCALELIST" (drawing text:
// `31 AnnotationScale Owner=30 Key=A0 Name=1:2 PaperUnits=1 DrawingUnits=2`).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class AnnotationScale : ObjectContext
    {
        private double paperUnits = 1.0;
        private double drawingUnits = 1.0;
        private bool isTemporaryScale;

        public override string CollectionName => ObjectContextManager.AnnotationScales;

        public double PaperUnits { get => paperUnits; set { AssertWriteEnabled(); paperUnits = value; } }
        public double DrawingUnits { get => drawingUnits; set { AssertWriteEnabled(); drawingUnits = value; } }
        public double Scale => paperUnits / drawingUnits;

        /// <summary>A scale brought in by an xref, not the drawing's own.</summary>
        public bool IsTemporaryScale { get => isTemporaryScale; set { AssertWriteEnabled(); isTemporaryScale = value; } }
    }
}
