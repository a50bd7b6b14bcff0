/*
 * Wraps AutoCAD Point3d and Scale3d values so that property readers can get X, Y and Z as objects,
 * or the unsupported-scale message in their place. Each constructor first passes the value to
 * XYZTriplet, which clears m_unsupportedScaleRep for any non-null value. It then assigns RawValue,
 * whose setter checks the type again and sets the flag for anything that is not the matching
 * AutoCAD struct. The X, Y and Z getters read that shared flag to choose between the stored struct
 * and the base message. Point3dCollection is simply a list of these wrappers.
 */
using System.Collections.Generic;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep
{
    public class Point3d : XYZTriplet
    {
        public Point3d() : base() { }
        /// <summary>
        /// The base call clears the flag for any non-null argument, but the RawValue assignment
        /// that follows sets it again when the argument is not a Point3d. A string passed in here,
        /// for example, leaves X, Y and Z returning the message.
        /// </summary>
        public Point3d(object point) : base(point)
        {
            RawValue = point;
        }

        /// <summary>
        /// This property only has a setter, so the stored point can be read only through X, Y and
        /// Z.
        /// </summary>
        public override object RawValue
        {
            set
            {
                if (value is Autodesk.AutoCAD.Geometry.Point3d)
                {
                    m_point = (Autodesk.AutoCAD.Geometry.Point3d)value;
                    m_unsupportedScaleRep = false;
                }
                else
                {
                    // m_point keeps whatever it held before, but it is no longer read because the
                    // flag now sends the getters to the base message.
                    m_unsupportedScaleRep = true;
                }
            }
        }

        /// <summary>
        /// This returns a boxed double while the flag is clear and the message string otherwise, so
        /// callers must not assume a numeric type.
        /// </summary>
        public override object X
        {
            get
            {
                if (!m_unsupportedScaleRep)
                    return m_point.X;
                else 
                    return base.X;
            }
        }
        public override object Y
        {
            get
            {
                if (!m_unsupportedScaleRep)
                    return m_point.Y;
                else 
                    return base.Y;
            }
        }
        public override object Z
        {
            get
            {
                if (!m_unsupportedScaleRep)
                    return m_point.Z;
                else 
                    return base.Z;
            }
        }

        /// <summary>
        /// This field is meaningful only while m_unsupportedScaleRep is false.
        /// </summary>
        protected Autodesk.AutoCAD.Geometry.Point3d m_point;
        
    }

    /// <summary>
    /// This adds no members to List&lt;Point3d&gt;; it exists to give the collection its own type
    /// name.
    /// </summary>
    public class Point3dCollection : List<Point3d>
    {
        public Point3dCollection() : base()
        {
        }
    }

    public class Scale3d : XYZTriplet
    {
        public Scale3d() : base() { }
        /// <summary>
        /// This follows the same two-step flag logic as the Point3d constructor: the base clears
        /// the flag for non-null, and RawValue sets it again unless the value is a Scale3d.
        /// </summary>
        public Scale3d(object scale) : base(scale)
        {
            RawValue = scale;
        }
        public override object RawValue
        {
            set
            {
                if (value is Autodesk.AutoCAD.Geometry.Scale3d)
                {
                    m_scale = (Autodesk.AutoCAD.Geometry.Scale3d)value;
                    m_unsupportedScaleRep = false;
                }
                else
                {
                    m_unsupportedScaleRep = true;
                }
            }
        }
        public override object X
        {
            get
            {
                if (!m_unsupportedScaleRep)
                    return m_scale.X;
                else 
                    return base.X;
            }
        }
        public override object Y
        {
            get
            {
                if (!m_unsupportedScaleRep)
                    return m_scale.Y;
                else 
                    return base.Y;
            }
        }
        public override object Z
        {
            get
            {
                if (!m_unsupportedScaleRep)
                    return m_scale.Z;
                else 
                    return base.Z;
            }
        }

        /// <summary>
        /// This field is read only while m_unsupportedScaleRep is false.
        /// </summary>
        protected Autodesk.AutoCAD.Geometry.Scale3d m_scale;
    }
}
