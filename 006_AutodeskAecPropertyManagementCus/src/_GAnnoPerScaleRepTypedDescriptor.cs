using System;


using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Turns a raw member value of TRAWTYPE into a TANNOTYPE wrapper; TANNOTYPE needs a
    /// parameterless constructor to be built here.
    /// </summary>
    public abstract class _GAnnoPerScaleRepTypedDescriptor<TRAWTYPE, TANNOTYPE>
        : AnnoPerScaleRepBaseDescriptor
        where TANNOTYPE : IAnnoPerScaleRepType, new()
    {
        public _GAnnoPerScaleRepTypedDescriptor(Type objectType, string methodName) :
            base(objectType, methodName) { }

        public override object getPropertyValue(object obj)
        {
            object rawValue = base.getPropertyValue(obj); // Get value in "raw" (Point3d, Scale3d, etc.), i.e., NOT AnnoPerScaleRep.Point3d, etc.
            if (null == rawValue)
            {
                return rawValue;
            }
            // Both the runtime value and the declared return type must match TRAWTYPE before the
            // value is wrapped.
            if (rawValue is TRAWTYPE && isType(typeof(TRAWTYPE)))
            {
                TANNOTYPE ret = new TANNOTYPE();
                ret.RawValue = rawValue;
                return ret;
            }
            else
            {
                // Continue to signal an invalid value is present (i.e., do not return raw value)
                return new TANNOTYPE();
            }
        }
    }
}
