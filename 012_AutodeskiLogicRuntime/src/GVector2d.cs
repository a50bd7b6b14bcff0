using InvApp = Inventor.Application;
using Inventor;
using System;

namespace Autodesk.iLogic.Runtime
{
    /// <summary>
    /// A Lightweight 2d Vector class for geometrical calculations
    /// </summary>
    public struct GVector2d
    {
        #region Public Data
        /// <summary>
        /// The X component of the irection.
        /// </summary>
        public readonly double X;

        /// <summary>
        /// the Y component of the direction.
        /// </summary>
        public readonly double Y;
        #endregion

        #region Constructors
        /// <summary>
        /// The Constructor which reads the x,y components of the direction and stores in
        /// data.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public GVector2d(double x, double y)
        {
            // The fields are readonly, so a vector never changes after construction. Reverse and
            // RoundToZero return new vectors.
            this.X = x; this.Y = y;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Provides an generic indexing on the components.
        /// </summary>
        /// <param name="i">0 returns the X component, otherwize Y.</param>
        /// <returns>The index component.</returns>
        public double this[int i]
        {
            get
            {
                // Any index other than 0 returns Y. There is no setter.
                if (i == 0)
                    return X;
                else
                    return Y;
            }
        }

        /// <summary>
        /// Tests if these vectors are exactly equal.
        /// </summary>
        /// <param name="a">A 2d vector to compare to another.</param>
        /// <param name="b">The second 2d vector to the other.</param>
        /// <returns></returns>
        public static bool operator ==(GVector2d a, GVector2d b)
        {
            return (a.X == b.X && a.Y == b.Y);
        }

        /// <summary>
        /// Tests to see if there is any difference in either component in 2d space
        /// </summary>
        /// <param name="a">A 2d vector</param>
        /// <param name="b">The vector  to compare to a.</param>
        /// <returns></returns>
        public static bool operator !=(GVector2d a, GVector2d b)
        {
            return (a.X != b.X || a.Y != b.Y);
        }

        /// <summary>
        /// An override for comparing vectors within the two object spaces, in othe words
        /// TVector2d ==(other.GetType() == typeof(TVector2d)).
        /// </summary>
        /// <param name="other">A vector to compare to this vector.</param>
        /// <returns></returns>
        public override bool Equals(object other)
        {
            if (other is GVector2d)
                return Equals((GVector2d)other);
            else
                return false;
        }

        /// <summary>
        /// Tests this vector against another 2d vector.
        /// </summary>
        /// <param name="other">A GVector to compare to this one.</param>
        /// <returns></returns>
        private bool Equals(GVector2d other)
        {
            return (X == other.X && Y == other.Y);
        }

        /// <summary>
        /// Provides a hash code override.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Vectors equal under == always have equal sums, so the hash agrees with Equals. (1,2)
            // and (2,1) share a hash.
            var m = X + Y;
            return m.GetHashCode();
        }

        /// <summary>
        /// The euclidean length in the x-y plane.
        /// </summary>
        public double Length { get { return Math.Sqrt(X * X + Y * Y); } }

        /// <summary>
        /// The squared restults of the Euclidean length.
        /// </summary>
        public double LengthSquared { get { return (X * X + Y * Y); } }

        /// <summary>
        /// Test if this vector is zero by checking that both components are zero.
        /// </summary>
        public bool IsZero
        {
            get
            {
                // Exact test. Apply RoundToZero first when tiny components should count as zero.
                return (X == 0.0 && Y == 0.0);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the same vector, but reversed.
        /// </summary>
        /// <returns></returns>
        public GVector2d Reverse()
        {
            return new GVector2d(-X, -Y);
        }

        /// <summary>
        /// Makes any componet value of the direction zero if it is less than value.
        /// </summary>
        /// <param name="eps"></param>
        /// <returns></returns>
        public GVector2d RoundToZero(double eps)
        {
            // The test is strict, so a component exactly equal to eps is kept. Example with eps
            // 1e-9: (1e-12, 2) becomes (0, 2). A zero or negative eps leaves the vector unchanged.
            double newX = (Math.Abs((X)) < eps ? 0.0 : X);
            double newY = (Math.Abs((Y)) < eps ? 0.0 : Y);

            return new GVector2d(newX, newY);
        }

        /// <summary>
        /// Computes the dot product of this vector and another.
        /// X * other.X + Y * other.Y.
        /// </summary>
        /// <param name="other">The other vector</param>
        /// <returns></returns>
        public double Dot(GVector2d other)
        {
            // Zero when the vectors are perpendicular. The sign tells whether the other vector
            // points along or against this one.
            return (this.X * other.X + this.Y * other.Y);
        }
        #endregion
    }
}
