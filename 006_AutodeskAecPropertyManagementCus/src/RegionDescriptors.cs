/*
 * Three Region descriptors: the origin, the lower corner of the extents and the upper corner of
 * the extents. Each constructor sets the name and a localized display name, makes the description
 * the same as the display name, sets the unit type to Unknown and sets the editor type to Textbox.
 * Each getValue returns a Point3d, or null when the region is null; the origin also gives null
 * when RegionUtility cannot find it.
 */
using System;
using System.Text;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyData;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.Utility;
using Autodesk.Aec.Runtime;
using Autodesk.Aec.Internal;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class RegionOriginDescriptor : RegionDescriptor
    {
        public RegionOriginDescriptor()
            : base()
        {
            Name = "Origin";
            DisplayName = StringResourceManager.Origin;
            // The description is the display name text exactly as it stands after the line above.
            Description = DisplayName;
            this.UnitType = BuiltinType.Unknown; // Unknown = 0
            // EditorType holds the enum member's name as a string ("Textbox"), not the enum value
            // itself.
            this.EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.Textbox);
        }

        protected override Object getValue(Region region)
        {
            Point3d origin = new Autodesk.AutoCAD.Geometry.Point3d();
            // The point starts at the default (0,0,0) and is filled through ref. When GetOrigin
            // returns false, the result is null, so a failed lookup does not show a zero point.
            if (region != null && Autodesk.Aec.Utility.RegionUtility.GetOrigin(region, ref origin))
            {
                return origin;
            }
            return null;
        }
    }

    public class RegionLowerBoundaryDescriptor : RegionDescriptor
    {
        public RegionLowerBoundaryDescriptor()
            : base()
        {
            Name = "LowerBound";
            DisplayName = StringResourceManager.GetString("Region.LowerBound");
            Description = DisplayName;
            this.UnitType = BuiltinType.Unknown; // Unknown = 0
            this.EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.Textbox);
        }

        protected override Object getValue(Region region)
        {
            if (region != null)
            {
                // The minimum corner of the region's geometric extents is returned, boxed as an
                // object.
                return region.GeometricExtents.MinPoint;
            }
            return null;
        }
    }

    public class RegionUpperBoundaryDescriptor : RegionDescriptor
    {
        public RegionUpperBoundaryDescriptor()
            : base()
        {
            Name = "UpperBound";
            DisplayName = StringResourceManager.GetString("Region.UpperBound");
            Description = DisplayName;
            this.UnitType = BuiltinType.Unknown; // Unknown = 0
            this.EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.Textbox);
        }

        protected override Object getValue(Region region)
        {
            if (region != null)
            {
                // The maximum corner of the same extents box is returned, so the lower bound and
                // the upper bound together describe that box.
                return region.GeometricExtents.MaxPoint;
            }
            return null;
        }
    }
}
