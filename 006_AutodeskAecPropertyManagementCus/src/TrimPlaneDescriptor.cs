/*
 * Provides the base for the trim plane descriptors. It registers itself as the value provider,
 * accepts only TrimPlane objects and hands them to the abstract getValue. Its getOffsetPoint
 * helper reduces the plane to its origin plus two rotation angles: first about Z, then about Y
 * after the Z rotation has been undone. Each subclass calls the helper and returns one of the
 * three origin coordinates or one of the two angles.
 */
using System;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Structural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Summary description for TrimPlaneDescriptor.
    /// </summary>
    public abstract class TrimPlaneDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        #region Methods: Public

        public TrimPlaneDescriptor()
            : base()
        {
            // Setting ValueProvider to this routes the framework's reads to getPropertyValue.
            ValueProvider = this;
        }

        /// <summary>
        /// Implementation of IPropertyValuePreovider interface.
        /// </summary>
        /// <param name="obj">Object to fetch property from.</param>
        /// <returns>Property value if obj is supported or null.</returns>
        public virtual object getPropertyValue(object obj)
        {
            // check object type
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
                return null;

            // cast to database 
            TrimPlane trimplane = obj as TrimPlane;
            // The earlier type check means the as-cast here yields a TrimPlane, which is passed to
            // getValue.
            return getValue(trimplane);
        }

        public Type supportedClassType()
        {
            return typeof(TrimPlane);
        }

        protected abstract object getValue(TrimPlane tp);

       /// <summary>
       /// Both angles are reset to 0 and then computed in radians. The plane's origin is returned
       /// unchanged.
       /// </summary>
       protected Point3d getOffsetPoint(TrimPlane trimplane, ref double dRotY, ref double dRotZ)
       {
           Plane plane = trimplane.Plane;
           dRotY = 0.0;
           dRotZ = 0.0;

           CoordinateSystem3d coordinates = plane.GetCoordinateSystem();
           Vector3d Xaxis, Yaxis;
           Point3d Origin;

           Origin = coordinates.Origin;
           Xaxis = coordinates.Xaxis;
           Yaxis = coordinates.Yaxis;

           Xaxis = Xaxis.GetNormal();
           Yaxis = Yaxis.GetNormal();

           // The unit normal is derived from the plane's own X and Y axes.
           Vector3d normalVec = Xaxis.CrossProduct(Yaxis);
           normalVec = normalVec.GetNormal();

           Vector3d XYVNeg = new Vector3d(0.0, -1.0, 0.0);
           Vector3d ZVec = new Vector3d(0.0, 0.0, 1.0);
           Plane XYPlaneNeg = new Plane(Point3d.Origin, XYVNeg);
           Plane XZPlane = new Plane(Point3d.Origin, ZVec);

           // The angle is measured about a Z normal, so dRotZ is the angle of the normal's XY
           // projection from the X axis.
           dRotZ = normalVec.AngleOnPlane(XZPlane);
           // Rotating by 2π − dRotZ about Z undoes dRotZ. For example, a normal along +Y gives a
           // dRotZ of π/2 and is turned onto +X.
           normalVec = normalVec.RotateBy((2 * Math.PI - dRotZ), Vector3d.ZAxis);
           // The remaining tilt is measured about a −Y normal. For the +X normal in the example
           // above, dRotY is 0.
           dRotY = normalVec.AngleOnPlane(XYPlaneNeg);
           return Origin;
       }
        
        #endregion // Methods: Public
    }
}
