/*
 * Reads a hatch's Origin through its COM interop object and turns a double array result into a
 * Point2d.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    class HatchOriginPropertyDescriptor : _GCOMPropertyDescriptor<Hatch, AcadHatch>
    {
        public HatchOriginPropertyDescriptor()
            : base("Origin", new LocalizableString(StringResourceManager.Origin))
        {
        }

        protected override object getValueInterop(IAcadObject acadObj)
        {
            object val = base.getValueInterop(acadObj);
            double[] doubleVal = val as double[];
            // For example, the array {2.0, 3.0} becomes Point2d(2, 3). Any value that is not a
            // double array is passed through unchanged.
            if (doubleVal != null)
            {
                return new Point2d(doubleVal);
            }
            return val;
        }
    }
}
