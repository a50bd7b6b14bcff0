/*
 * Exposes a trim plane's rotation about Y as an angle property, using the dRotY that
 * getOffsetPoint computes after undoing the rotation about Z.
 */
using System;
using System.Text;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Structural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Summary description for TrimPlaneOffsetRotateAroundYDescriptor.
    /// </summary>
    public class TrimPlaneOffsetRotateAroundYDescriptor : TrimPlaneDescriptor
    {
        public TrimPlaneOffsetRotateAroundYDescriptor()
            : base()
        {
            // The localized display name is also used as the description, and the editor is named
            // with the Angle enum member's name as a string.
            Name = "RotateAroundY";
            DisplayName = StringResourceManager.GetString("TrimPlane.RotateAroundY");
            Description = DisplayName;
            UnitType = BuiltinType.Angle;
            EditorType = Enum.GetName(
                     typeof(UserInterfaceEditorType),
                     UserInterfaceEditorType.Angle); ;
        }
        /// <summary>
        /// A null plane gives null. Otherwise both angles are computed, only dRotY is returned, and
        /// the origin is discarded.
        /// </summary>
        protected override object getValue(TrimPlane trimplane)
        {
            // abort
            if (trimplane == null)
                return null;
            double dRotY, dRotZ;
            dRotY = dRotZ = 0.0;
            Autodesk.AutoCAD.Geometry.Point3d point = getOffsetPoint(trimplane, ref dRotY, ref dRotZ);
            return dRotY;
        }
    }
}
