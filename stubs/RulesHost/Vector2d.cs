// Stand-in for the second CAD host's Vector2d: not the real host.
using System;

namespace Inventor
{
    public class Vector2d
    {
        /// <summary>
        /// Inventor makes these through TransientGeometry.CreateVector2d; there is no public
        /// constructor there.
        /// </summary>
        public Vector2d(double x, double y) { X = x; Y = y; }

        public double X { get; set; }
        public double Y { get; set; }

        public double Length { get { return Math.Sqrt(X * X + Y * Y); } }

        public Vector2d Copy() { return new Vector2d(X, Y); }

        public void AddVector(Vector2d Vector) { X += Vector.X; Y += Vector.Y; }

        public void SubtractVector(Vector2d Vector) { X -= Vector.X; Y -= Vector.Y; }

        public double DotProduct(Vector2d Vector) { return X * Vector.X + Y * Vector.Y; }

        public double AngleTo(Vector2d Vector)
        {
            return Math.Abs(Math.Atan2(X * Vector.Y - Y * Vector.X, DotProduct(Vector)));
        }

        public UnitVector2d AsUnitVector()
        {
            double l = Length;
            return new UnitVector2d(X / l, Y / l);
        }

        public void GetVectorData(ref double[] Coords) { Coords = new[] { X, Y }; }

        public void PutVectorData(ref double[] Coords) { X = Coords[0]; Y = Coords[1]; }

        public bool IsEqualTo(Vector2d Vector, double Tolerance = 0)
        {
            return Math.Abs(X - Vector.X) <= Tolerance && Math.Abs(Y - Vector.Y) <= Tolerance;
        }

        public bool IsParallelTo(Vector2d Vector, double Tolerance = 0)
        {
            return Math.Abs(X * Vector.Y - Y * Vector.X) <= Tolerance * Length * Vector.Length;
        }

        public bool IsPerpendicularTo(Vector2d Vector, double Tolerance = 0)
        {
            return Math.Abs(DotProduct(Vector)) <= Tolerance * Length * Vector.Length;
        }

        public void Normalize()
        {
            double l = Length;
            X /= l; Y /= l;
        }

        public void ScaleBy(double ScaleFactor) { X *= ScaleFactor; Y *= ScaleFactor; }

        public void TransformBy(Matrix2d Matrix)
        {
            double[] r = Matrix.Apply(X, Y, 0.0);
            X = r[0]; Y = r[1];
        }
    }
}
