using InvApp = Inventor.Application;
using Inventor;
using System;
using System.Linq;

namespace Autodesk.iLogic.Runtime
{
    /// <summary>
    /// A simple 2-dimenensional representation of a Point to do simple computation.
    /// </summary>
    public struct GPoint2d
    {
        #region Public Data
        /// <summary>
        /// The X parameter of the point.
        /// </summary>
        public double X;
        /// <summary>
        /// The Y parameter of the point.
        /// </summary>
        public double Y;
        #endregion

        #region Constructors

        /// <summary>
        /// A constructor that creates a GPoint2d from 2 doubles,
        /// succinctly x, and y.
        /// </summary>
        /// <param name="x">The x-component of the point.</param>
        /// <param name="y">The y-component of the point.</param>
        public GPoint2d(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        /// <summary>
        /// A constructor that creates a GPpoint2d from an
        /// existing Point2d class in Inventor.
        /// </summary>
        /// <param name="p">The Inventor Point2d container.</param>
        public GPoint2d(Inventor.Point2d p)
        {
            // The coordinates are copied once; later changes to the Inventor Point2d are not seen
            // here.
            this.X = p.X;
            this.Y = p.Y;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// A property which gets/sets the Point based on index.
        /// </summary>
        public double this[int i]
        {
            // Any index other than 0 reads or writes Y, including negative or out-of-range values.
            get
            {
                if (i == 0)
                    return X;
                else
                    return Y;
            }
            set
            {
                if (i == 0)
                    X = value;
                else
                    Y = value;
            }
        }
        #endregion

        #region Operations
        /// <summary>
        /// Returns TRUE if this point is exactly equal to another.
        /// </summary>
        /// <param name="a">The first point to compare.</param>
        /// <param name="b">The second point to compare.</param>
        /// <returns></returns>
        public static bool operator ==(GPoint2d a, GPoint2d b)
        {
            // Exact comparison with no tolerance. Points that differ only by rounding error
            // compare unequal.
            return (a.X == b.X && a.Y == b.Y);
        }

        /// <summary>
        /// Returns TRUE if one of the coordinates of the points is not exactly equal.
        /// </summary>
        /// <param name="a">The first point to compare.</param>
        /// <param name="b">The second point to compare.</param>
        /// <returns></returns>
        public static bool operator !=(GPoint2d a, GPoint2d b)
        {
            return (a.X != b.X || a.Y != b.Y);
        }

        /// <summary>
        /// Equality override of two object bools, which forwards to an equality of type of
        /// GPoint2d.  It returns false if the other type is not of type GPoint2d.
        /// </summary>
        /// <param name="other">A generic object to compare to this point.</param>
        /// <returns>Whether this point is equal to another object type.</returns>
        public override bool Equals(object other)
        {
            // Boxed values of any other type, including a GVector2d with the same coordinates,
            // compare false.
            if (other is GPoint2d)
                return Equals((GPoint2d)other);
            else
                return false;
        }

        /// <summary>
        /// Determins whether two GPoint2d types are equal in the x-y plane.
        /// </summary>
        /// <param name="other">Another GPoint2d type.</param>
        /// <returns></returns>
        private bool Equals(GPoint2d other)
        {
            return (X == other.X && Y == other.Y);
        }

        /// <summary>
        /// Compute a hash code for this point.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Points equal under == always have equal sums, so the hash agrees with Equals.
            // Distinct points such as (1,2) and (2,1) share a hash.
            var m = X + Y;
            return m.GetHashCode();
        }

        /// <summary>
        /// Returns the distance to another point, by default computes the hypotenuse in
        /// the X-Y plane.
        /// </summary>
        /// <param name="point">Another GPoint2d object.</param>
        /// <returns></returns>
        public double DistanceTo(GPoint2d point)
        {
            return Math.Sqrt((point.X - this.X) * (point.X - this.X) +
                             (point.Y - this.Y) * (point.Y - this.Y));
        }

        /// <summary>
        /// Retuns the square of the distance to a goal point.
        /// </summary>
        /// <param name="point">The goal point.</param>
        /// <returns></returns>
        public double DistanceToSquared(GPoint2d point)
        {
            // Skips the square root. It is enough for comparing distances, as GLine2d and
            // GPolyline2d do.
            return (point.X - this.X) * (point.X - this.X) +
                   (point.Y - this.Y) * (point.Y - this.Y);
        }

        /// <summary>
        /// Returns the average/midpoint of two GPoint2d types.
        /// </summary>
        /// <param name="a">A point.</param>
        /// <param name="b">Another point.</param>
        /// <returns></returns>
        public static GPoint2d MidPoint(GPoint2d a, GPoint2d b)
        {
            // Example: (0,0) and (4,2) give (2,1).
            return new GPoint2d((a.X + b.X) / 2.0, (a.Y + b.Y) / 2.0);
        }


        /// <summary>
        /// Returns the vector from the addend of the subtraction.
        /// </summary>
        /// <param name="a">The left side of the subtraction.</param>
        /// <param name="b">The right side of the subtraction.</param>
        /// <returns></returns>
        public static GVector2d operator -(GPoint2d a, GPoint2d b)
        {
            // The result points from b towards a: (5,3) - (2,1) = (3,2).
            return new GVector2d(a.X - b.X, a.Y - b.Y);
        }

        /// <summary>
        /// Returns the resultant point by apply the GVectore to the point having been
        /// added.
        /// </summary>
        /// <param name="p">A point.</param>
        /// <param name="v">A v.</param>
        /// <returns></returns>
        public static GPoint2d operator +(GPoint2d p, GVector2d v)
        {
            return new GPoint2d(p.X + v.X, p.Y + v.Y);
        }

        /// <summary>
        /// Returns an GVector computed by subtracting two points.
        /// </summary>
        /// <param name="a">The first point.</param>
        /// <param name="b">The second point</param>
        /// <returns></returns>
        public static GVector2d Subtract(GPoint2d a, GPoint2d b)
        {
            // Gives the same result as operator -.
            return new GVector2d(a.X - b.X, a.Y - b.Y);
        }

        /// <summary>
        /// Returns a new point by adding a given GVector to that point.
        /// </summary>
        /// <param name="p">The GPoint2d that will be translated.</param>
        /// <param name="v">The GVector used to translate the point.</param>
        /// <returns></returns>
        public static GPoint2d Add(GPoint2d p, GVector2d v)
        {
            // Gives the same result as operator +.
            return new GPoint2d(p.X + v.X, p.Y + v.Y);
        }

        #endregion
    }
}
