/*
 * Exposes the Y coordinate of a trim plane's origin as a distance property, taken from the point
 * getOffsetPoint returns.
 */
using System;
using System.Text;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Structural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Summary description for TrimPlaneOffsetYDescriptor.
    /// </summary>
    public class TrimPlaneOffsetYDescriptor : TrimPlaneDescriptor
    {
        public TrimPlaneOffsetYDescriptor()
            : base()
        {
            // The localized display name is also used as the description, and the editor is named
            // with the Linear enum member's name as a string.
            Name = "OffsetY";
            DisplayName = StringResourceManager.GetString("TrimPlane.OffsetY");
            Description = DisplayName;
            UnitType = BuiltinType.Distance;
            EditorType = Enum.GetName(
                typeof(UserInterfaceEditorType),
                UserInterfaceEditorType.Linear); ;
        }
        /// <summary>
        /// A null plane gives null. Otherwise the angles are computed but ignored, and point.Y is
        /// returned as a boxed double.
        /// </summary>
        protected override object getValue(TrimPlane trimplane)
        {
            // abort
            if (trimplane == null)
                return null;
            double dRotY, dRotZ;
            dRotY = dRotZ = 0.0;
            Point3d point = getOffsetPoint(trimplane, ref dRotY, ref dRotZ);

            return point.Y;
        }
    }
}
