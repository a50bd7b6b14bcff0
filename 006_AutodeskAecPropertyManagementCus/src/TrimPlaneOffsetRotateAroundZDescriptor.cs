/*
 * Exposes a trim plane's rotation about Z as an angle property: the angle of the plane normal's XY
 * projection, computed by getOffsetPoint.
 */
using System;
using System.Text;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Structural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Summary description for TrimPlaneOffsetRotateAroundZDescriptor.
    /// </summary>
    public class TrimPlaneOffsetRotateAroundZDescriptor : TrimPlaneDescriptor
    {
        public TrimPlaneOffsetRotateAroundZDescriptor()
            : base()
        {
            // The localized display name is also used as the description, and the editor is named
            // with the Angle enum member's name as a string.
            Name = "RotateAroundZ";
            DisplayName = StringResourceManager.GetString("TrimPlane.RotateAroundZ");
            Description = DisplayName;
            UnitType = BuiltinType.Angle;
            EditorType = Enum.GetName(
                     typeof(UserInterfaceEditorType),
                     UserInterfaceEditorType.Angle); ;
        }
        /// <summary>
        /// A null plane gives null. Otherwise only dRotZ is returned, and the origin and dRotY are
        /// discarded.
        /// </summary>
        protected override object getValue(TrimPlane trimplane)
        {
            // abort
            if (trimplane == null)
                return null;
            double dRotY, dRotZ;
            dRotY = dRotZ = 0.0;
            Autodesk.AutoCAD.Geometry.Point3d point = getOffsetPoint(trimplane, ref dRotY, ref dRotZ);   
            return dRotZ;
        }
     }
}
