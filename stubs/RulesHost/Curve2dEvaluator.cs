// Stand-in for the second CAD host's Curve2dEvaluator: not the real host.
using System;

namespace Inventor
{
    /// <summary>Evaluates a drawing curve by parameter: 0..1 along a segment, the angle along an arc.</summary>
    public class Curve2dEvaluator
    {
        private readonly DrawingCurve curve;

        internal Curve2dEvaluator(DrawingCurve curve) { this.curve = curve; }

        public void GetParamExtents(out double MinParam, out double MaxParam)
        {
            if (curve.CurveType == CurveTypeEnum.kCircularArcCurve)
            {
                MinParam = curve.StartAngle;
                MaxParam = curve.EndAngle;
            }
            else
            {
                MinParam = 0.0;
                MaxParam = 1.0;
            }
        }

        /// <summary>Points as x, y pairs, one pair a parameter.</summary>
        public void GetPointAtParam(ref double[] Params, ref double[] Points)
        {
            Points = new double[Params.Length * 2];
            for (int i = 0; i < Params.Length; i++)
            {
                double t = Params[i];
                if (curve.CurveType == CurveTypeEnum.kCircularArcCurve)
                {
                    Points[2 * i] = curve.Center.X + curve.Radius * Math.Cos(t);
                    Points[2 * i + 1] = curve.Center.Y + curve.Radius * Math.Sin(t);
                }
                else
                {
                    Points[2 * i] = curve.StartPoint.X + t * (curve.EndPoint.X - curve.StartPoint.X);
                    Points[2 * i + 1] = curve.StartPoint.Y + t * (curve.EndPoint.Y - curve.StartPoint.Y);
                }
            }
        }
    }
}
