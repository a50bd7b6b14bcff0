// Stand-in for the second CAD host's Vector: not the real host.
using System;

namespace Inventor
{
    public class Vector
    {
        /// <summary>
        /// Inventor makes vectors through TransientGeometry.CreateVector; this public constructor
        /// has no counterpart there.
        /// </summary>
        public Vector(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public double Length { get { return Math.Sqrt(X * X + Y * Y + Z * Z); } }

        public Vector Copy() { return new Vector(X, Y, Z); }

        public void AddVector(Vector Vector) { X += Vector.X; Y += Vector.Y; Z += Vector.Z; }

        public void SubtractVector(Vector Vector) { X -= Vector.X; Y -= Vector.Y; Z -= Vector.Z; }

        public double DotProduct(Vector Vector) { return X * Vector.X + Y * Vector.Y + Z * Vector.Z; }

        public Vector CrossProduct(Vector Vector)
        {
            return new Vector(Y * Vector.Z - Z * Vector.Y, Z * Vector.X - X * Vector.Z, X * Vector.Y - Y * Vector.X);
        }

        public double AngleTo(Vector Vector)
        {
            return Math.Atan2(CrossProduct(Vector).Length, DotProduct(Vector));
        }

        public UnitVector AsUnitVector()
        {
            double l = Length;
            return new UnitVector(X / l, Y / l, Z / l);
        }

        public void GetVectorData(ref double[] Coords) { Coords = new[] { X, Y, Z }; }

        public void PutVectorData(ref double[] Coords) { X = Coords[0]; Y = Coords[1]; Z = Coords[2]; }

        public bool IsEqualTo(Vector Vector, double Tolerance = 0)
        {
            return Math.Abs(X - Vector.X) <= Tolerance && Math.Abs(Y - Vector.Y) <= Tolerance && Math.Abs(Z - Vector.Z) <= Tolerance;
        }

        public bool IsParallelTo(Vector Vector, double Tolerance = 0)
        {
            return CrossProduct(Vector).Length <= Tolerance * Length * Vector.Length;
        }

        public bool IsPerpendicularTo(Vector Vector, double Tolerance = 0)
        {
            return Math.Abs(DotProduct(Vector)) <= Tolerance * Length * Vector.Length;
        }

        public void Normalize()
        {
            double l = Length;
            X /= l; Y /= l; Z /= l;
        }

        public void ScaleBy(double ScaleFactor) { X *= ScaleFactor; Y *= ScaleFactor; Z *= ScaleFactor; }

        /// <summary>Rotates and scales only; a vector has no position to translate.</summary>
        public void TransformBy(Matrix Matrix)
        {
            double[] r = Matrix.Apply(X, Y, Z, 0.0);
            X = r[0]; Y = r[1]; Z = r[2];
        }
    }
}
