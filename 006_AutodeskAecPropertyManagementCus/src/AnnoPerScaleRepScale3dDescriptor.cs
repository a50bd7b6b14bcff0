/*
 * Binds the typed per-scale descriptor to Scale3d, so a raw Scale3d member value is returned
 * wrapped in AnnoPerScaleRep.Scale3d.
 */
using System;

using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class AnnoPerScaleRepScale3dDescriptor
        : _GAnnoPerScaleRepTypedDescriptor<Scale3d, AnnoPerScaleRep.Scale3d>
    {
        public AnnoPerScaleRepScale3dDescriptor(Type type, string methodName) : base(type, methodName) { }
    }
}
