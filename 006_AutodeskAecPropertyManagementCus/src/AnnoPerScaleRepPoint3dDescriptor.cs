/*
 * Binds the typed per-scale descriptor to Point3d, so a raw Point3d member value is returned
 * wrapped in AnnoPerScaleRep.Point3d.
 */
using System;

using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class AnnoPerScaleRepPoint3dDescriptor
        : _GAnnoPerScaleRepTypedDescriptor<Point3d, AnnoPerScaleRep.Point3d>
    {
        public AnnoPerScaleRepPoint3dDescriptor(Type type, string methodName) : base(type, methodName) { }
    }
}
