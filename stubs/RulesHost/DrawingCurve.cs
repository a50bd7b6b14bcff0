// Stand-in for the second CAD host's DrawingCurve: not the real host.
namespace Inventor
{
    /// <summary>
    /// A curve of a drawing view, in sheet coordinates: a line segment, or an arc (Center, Radius, angles in
    /// radians). ModelGeometry is the model edge it shows (its ContainingOccurrence names the component).
    /// </summary>
    public class DrawingCurve
    {
        public CurveTypeEnum CurveType { get; set; } = CurveTypeEnum.kLineSegmentCurve;

        public Point2d StartPoint { get; set; }

        public Point2d EndPoint { get; set; }

        public Point2d Center { get; set; }

        public double Radius { get; set; }

        public double StartAngle { get; set; }

        public double EndAngle { get; set; }

        public object ModelGeometry { get; set; }

        public Curve2dEvaluator Evaluator2D => new Curve2dEvaluator(this);
    }
}
