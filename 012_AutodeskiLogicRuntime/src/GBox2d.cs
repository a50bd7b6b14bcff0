using InvApp = Inventor.Application;
using Inventor;
using System.Linq;

namespace Autodesk.iLogic.Runtime
{
    /// <summary>
    /// A light weight 2d bounding box structure for 2d computations.
    /// </summary>
    public struct GBox2d
    {
        #region Public Data
        /// <summary>
        /// The Minimum point.
        /// </summary>
        public GPoint2d MinPoint;

        /// <summary>
        /// The Maximum point.
        /// </summary>
        public GPoint2d MaxPoint;
        #endregion

        #region Constructors
        /// <summary>
        /// This constructor creates a GBox2d from an existing Inventor Box
        /// 2d.
        /// </summary>
        /// <param name="box">The Inventor.Box2d</param>
        public GBox2d(Inventor.Box2d box)
        {
            // The corners are copied; later changes to the Inventor box are not seen here.
            MinPoint = new GPoint2d(box.MinPoint);
            MaxPoint = new GPoint2d(box.MaxPoint);
        }

        /// <summary>
        /// A constructor that creates a GBox2d from the two corners of a box.
        /// </summary>
        /// <param name="min">The Minimum Point</param>
        /// <param name="max">The Maximum Point.</param>
        public GBox2d(GPoint2d min, GPoint2d max)
        {
            // The corners are stored as given and not reordered. Size, Area and the containment
            // test take MinPoint as the lower-left corner.
            this.MinPoint = min;
            this.MaxPoint = max;
        }

        /// <summary>
        /// A constructor that creates a GBox2d using an Inventor.Point2d as a
        /// center point and a width and height.  This is useful for generating a
        /// bounding box surounding a coodinate.
        /// </summary>
        /// <param name="center"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public GBox2d(Inventor.Point2d center, double width, double height)
        {
            // Example: center (10,4), width 6 and height 2 give min (7,3) and max (13,5).
            this.MinPoint.X = center.X - width / 2.0;
            this.MinPoint.Y = center.Y - height / 2.0;
            this.MaxPoint.X = center.X + width / 2.0;
            this.MaxPoint.Y = center.Y + height / 2.0;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// A property which gets/sets the Point based on index.
        /// </summary>
        /// <remarks>
        /// This is useful for iteratively assembling a bounding box from points.
        /// for example:
        /// <code>
        /// GBox2d box = new GBox2d();
        /// 
        /// foreach (GPoint2d pt in pts)
        /// {
        ///     if pt[0] < box.MinPoint.X 
        ///         box.MinPoint.X = pt[0];
        ///     if pt[1] < box.MinPoint.Y
        ///         box.MinPoint.Y = pt[1];
        ///     if pt[0] > box.MaxPoint.X 
        ///         box.MaxPoint.X = pt[0];
        ///     if pt[1] > box.MaxPoint.Y
        ///         box.MaxPoint.Y = pt[1];
        /// }
        /// 
        /// GPoint2d[] points = new GPoint2d[] { box[0], box[0] + box.Size,
        ///         box[1], box[1] - box.Size }; 
        /// </code>
        /// </remarks>
        public GPoint2d this[int corner]
        {
            get
            {
                // 0 selects MinPoint; any other index selects MaxPoint.
                if (corner == 0)
                    return this.MinPoint;
                else
                    return this.MaxPoint;
            }
            set
            {
                if (corner == 0)
                    this.MinPoint = value;
                else
                    this.MaxPoint = value;
            }
        }

        /// <summary>
        /// Compares two corners of a bounding box to determine if they are equal.
        /// </summary>
        /// <param name="a">The first box.</param>
        /// <param name="b">The second box.</param>
        /// <returns></returns>
        public static bool operator ==(GBox2d a, GBox2d b)
        {
            // Exact corner comparison with no tolerance.
            return ( a.MinPoint == b.MinPoint && a.MaxPoint == b.MaxPoint);
        }

        /// <summary>
        /// Compares two corners of a bounding box to detemrine if they are not equal.
        /// </summary>
        /// <param name="a">The first box.</param>
        /// <param name="b">The second box.</param>
        /// <returns></returns>
        public static bool operator !=(GBox2d a, GBox2d b)
        {
            return (a.MinPoint != b.MinPoint || a.MaxPoint != b.MaxPoint);
        }

        /// <summary>
        /// An override that forwards to an equality of type GBox2d by testing the other type is
        /// of type GBox2d.
        /// </summary>
        /// <param name="other">A box to compare to this box.</param>
        /// <returns></returns>
        public override bool Equals(object other)
        {
            if (other is GBox2d)
                return Equals((GBox2d)other);
            else
                return false;
        }

        /// <summary>
        /// Tests this box against another 2d box.
        /// </summary>
        /// <param name="other">A GBox2d to compare to this one.</param>
        /// <returns></returns>
        private bool Equals(GBox2d other)
        {
            return (MinPoint == other.MinPoint && MaxPoint == other.MaxPoint);
        }

        /// <summary>
        /// Provides a hash code override.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Boxes equal under == always have equal corner sums, so the hash agrees with Equals.
            var m = (MinPoint.X + MinPoint.Y) + (MaxPoint.X + MaxPoint.Y);
            return m.GetHashCode();
        }

        /// <summary>
        /// Provides a convenience method of getting the center of the BoundingBox.
        /// </summary>
        public GPoint2d Center
        {
            get { return GPoint2d.MidPoint(this.MinPoint, this.MaxPoint);  }
        }

        /// <summary>
        /// A conveinence method of getting the Size of a bounding box, as a vector.
        /// </summary>
        public GVector2d Size
        {
            get { return new GVector2d((MaxPoint.X - MinPoint.X), (MaxPoint.Y - MinPoint.Y)); }
        }

        /// <summary>
        /// Proivdes a convenience method to computing that total area of the box,
        /// by multiplying the two axes.
        /// </summary>
        public double Area
        {
            get { return ((MaxPoint.X - MinPoint.X) * (MaxPoint.Y - MinPoint.Y)); }
        }

        /// <summary>
        /// Provides the distance of the diagonal of the bounding box.
        /// </summary>
        public double Diagonal
        {
            get { GVector2d size = this.Size; return size.Length; }
        }
        #endregion

        #region Operations
        /// <summary>
        /// Tests of a point is fully inside the bounding box.  A strict test 
        /// for containment such that the point must be to the right and above
        /// the minimum point and below and to the left of the maximum point.
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool ContainsPointFully(GPoint2d pt)
        {
            // All tests are strict, so a point on any edge or corner counts as outside. A box with
            // zero width or height contains no point.
            return (pt.X > MinPoint.X && pt.X < MaxPoint.X &&
                    pt.Y > MinPoint.Y && pt.Y < MaxPoint.Y);
        }

        /// <summary>
        /// Computes the distance between this box and another along any given axis
        /// x = 0
        /// y = 1.
        /// </summary>
        /// <param name="ax">The axis to compute the distance along.</param>
        /// <param name="otherBox">The other box to compute the distance against.</param>
        /// <returns></returns>
        public double DistanceInDirection(int ax, GBox2d otherBox)
        {
            // This is the gap when the other box lies past this box's max side. Example on x: this
            // [0,10] and other [15,20] give 5.
            double dist2 = otherBox.MinPoint[ax] - this.MaxPoint[ax];
            if (dist2 > 0)
                return dist2;

            // This is the gap when the other box lies before this box's min side.
            double dist1 = this.MinPoint[ax] - otherBox.MaxPoint[ax];
            if (dist1 > 0)
                return dist1;
            
            // The boxes touch or overlap on this axis, so both values are zero or negative, and
            // the one closer to zero is returned. Example: this [0,10] and other [8,20] give dist2
            // -2 and dist1 -20, so the result is -2.
            if (dist1 > dist2)
                return dist1;
            
            return dist2;
        }

        /// <summary>
        /// Moves the bounding box by a given translation uniformly.
        /// </summary>
        /// <param name="vector">The amount to move the point uniformly.</param>
        public void TranslateBy(GVector2d vector)
        {
            // Mutates this struct in place. Called on a copy, such as a value read from a property
            // or a list, it changes only the copy.
            this.MinPoint = this.MinPoint + vector;
            this.MaxPoint = this.MaxPoint + vector;
        }

        /// <summary>
        /// Inflates the Bounding box by a uniform charge described by the value
        /// provided.  The values remain independent of each other.
        /// </summary>
        /// <param name="distance"></param>
        public void Expand(double distance)
        {
            // A negative distance shrinks the box on every side. Example: distance 1 turns min
            // (0,0) and max (4,2) into (-1,-1) and (5,3).
            this.MinPoint.X -= distance;
            this.MinPoint.Y -= distance;

            this.MaxPoint.X += distance;
            this.MaxPoint.Y += distance;
        }

        /// <summary>
        /// Sets the value of an axis component on max or min side.
        /// </summary>
        /// <param name="side">0 = sets the minimum point, 1 maximum point.</param>
        /// <param name="ax">The index of the axis, 0 = x, 1 = y.</param>
        /// <param name="value">new value to assign to the component.</param>
        public void SetValue(int side, int ax, double value)
        {
            // Side 0 is MinPoint and any other side is MaxPoint. Axis 0 is X and any other axis is
            // Y. The write goes straight to the field, so it is kept.
            if (side == 0)
                this.MinPoint[ax] = value;
            else
                this.MaxPoint[ax] = value;
        }
        #endregion
    }
}
