/*
 * Gives a 3D solid a "Position" property. It reads the value through the generic COM descriptor on
 * Acad3DSolid and turns a three-element list into a Point3d. Any other shape of value gives null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class Solid3dPositionDescriptor : _GCOMPropertyDescriptor<Solid3d, Acad3DSolid>
    {
        public Solid3dPositionDescriptor()
            : base("Position", new LocalizableString(StringResourceManager.Position), true)
        {
        }

        public override Object getPropertyValue(Object obj)
        {
            Object value = base.getPropertyValue(obj);
            if (value is IList)
            {
                IList valueList = value as IList;
                // Example: the list [1.0, 2.0, 3.0] becomes Point3d(1, 2, 3). Each element is
                // unboxed with a cast to double, so every element must be a boxed double.
                if (valueList.Count == 3)
                {
                    return new Autodesk.AutoCAD.Geometry.Point3d((double)valueList[0], (double)valueList[1], (double)valueList[2]);
                }
            }
            return null;
        }
    }
}
