/*
 * Exposes AutoCAD surface entities to the AEC property manager. SurfaceProperties builds the list
 * of property descriptors for one surface: a location and a bounding box for every surface, plus
 * COM-backed entries picked by the surface's exact runtime type. SurfaceBoundBoxPropertyDescriptor
 * computes the bounding-box value from the entity's geometric extents. SurfacePropertyProvider and
 * SurfaceProviderFactory bind SurfaceProperties to the Surface type through generic base classes,
 * and both the properties and the provider report the same localized display name.
 */
using System;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.Attributes;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using AecProvider = Autodesk.Aec.PropertyManagement;
using AutoCADDatabase = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Property set for one Surface object; the base class supplies the target object and the
    /// m_properties list that addPropertyDescriptors fills.
    /// </summary>
    public class SurfaceProperties : _GSimpleObjectProperties<AutoCADDatabase.Surface>
    {
        /// <summary>
        /// Numeric resource ids looked up in CommonStringResources for the display names used in
        /// this file.
        /// </summary>
        internal enum Constants
        {
            IDS_OPM_SURFACE = 679,
            IDS_SURFACE_NUM_CROSS_SECTIONS = 690,
            IDS_SURFACE_PROFILE_ROTATION = 699,
            IDS_SURFACE_TAPER_ANGLE = 681,
            IDS_SURFACE_BANK = 683,
            IDS_SURFACE_TWIST = 684,
            IDS_SURFACE_SCALE = 685
        }

        public SurfaceProperties() : base() { }
        public SurfaceProperties(object obj) : base(obj) { }
        public SurfaceProperties(object obj, IObjectProperties parent) : base(obj, parent) { }

        /// <summary>
        /// Resolves the display name at call time from the common string resources, so it follows
        /// the current localization; SurfacePropertyProvider uses the same id.
        /// </summary>
        protected override string getLocalString()
        {
            LocalizableString localString = new LocalizableString(LocalizableString.CommonStringResources,
                (uint)SurfaceProperties.Constants.IDS_OPM_SURFACE);

            return localString.LocalText;
        }

        protected override bool useParentName()
        {
            //the class name shoud be the same returend by the standard name resolver,
            //but for backward compatibility return true;
            return true;
        }

        /// <summary>
        /// The two descriptors added first apply to every surface, and each type test then adds
        /// more. A LoftedSurface ends with 3 entries, a SweptSurface with 6 and an ExtrudedSurface
        /// with 3; any other surface type gets only Location and BoundingBox.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new LocationDescriptor());
            m_properties.Add(new SurfaceBoundBoxPropertyDescriptor());
            // GetType() equality matches only that exact class, so a type derived from
            // LoftedSurface gets none of the lofted entries.
            if (this.TargetObject.GetType() == typeof(AutoCADDatabase.LoftedSurface))
            {
                // Pairs the managed LoftedSurface with the AcadLoftedSurface interop type under
                // the property name "NumCrossSections", and passes no unit or editor type, unlike
                // the swept and extruded entries.
                m_properties.Add(new _GCOMPropertyDescriptor<AutoCADDatabase.LoftedSurface, Autodesk.AutoCAD.Interop.Common.AcadLoftedSurface>("NumCrossSections",
                    new LocalizableString(LocalizableString.CommonStringResources, (uint)SurfaceProperties.Constants.IDS_SURFACE_NUM_CROSS_SECTIONS)));
            }

            if (this.TargetObject.GetType() == typeof(AutoCADDatabase.SweptSurface))
            {
                // Angle unit with the angle editor; Twist below uses the same pair.
                m_properties.Add(new _GCOMPropertyDescriptor<AutoCADDatabase.SweptSurface, Autodesk.AutoCAD.Interop.Common.AcadSweptSurface>("ProfileRotation",
                    new LocalizableString(LocalizableString.CommonStringResources, (uint)SurfaceProperties.Constants.IDS_SURFACE_PROFILE_ROTATION),
                    Autodesk.Aec.BuiltinType.Angle,
                    Autodesk.Aec.UserInterfaceEditorType.AngleEdit));

                m_properties.Add(new _GCOMPropertyDescriptor<AutoCADDatabase.SweptSurface, Autodesk.AutoCAD.Interop.Common.AcadSweptSurface>("Twist",
                    new LocalizableString(LocalizableString.CommonStringResources, (uint)SurfaceProperties.Constants.IDS_SURFACE_TWIST),
                    Autodesk.Aec.BuiltinType.Angle,
                    Autodesk.Aec.UserInterfaceEditorType.AngleEdit));

                // Scale is a plain real shown with the UnitDouble editor.
                m_properties.Add(new _GCOMPropertyDescriptor<AutoCADDatabase.SweptSurface, Autodesk.AutoCAD.Interop.Common.AcadSweptSurface>("Scale",
                    new LocalizableString(LocalizableString.CommonStringResources, (uint)SurfaceProperties.Constants.IDS_SURFACE_SCALE),
                    Autodesk.Aec.BuiltinType.Real,
                    Autodesk.Aec.UserInterfaceEditorType.UnitDouble));

                m_properties.Add(new _GCOMPropertyDescriptor<AutoCADDatabase.SweptSurface, Autodesk.AutoCAD.Interop.Common.AcadSweptSurface>("Bank",
                    new LocalizableString(LocalizableString.CommonStringResources, (uint)SurfaceProperties.Constants.IDS_SURFACE_BANK),
                    Autodesk.Aec.BuiltinType.Boolean,
                    Autodesk.Aec.UserInterfaceEditorType.Boolean));
            }

            if (this.TargetObject.GetType() == typeof(AutoCADDatabase.ExtrudedSurface))
            {
                m_properties.Add(new _GCOMPropertyDescriptor<AutoCADDatabase.ExtrudedSurface, Autodesk.AutoCAD.Interop.Common.AcadExtrudedSurface>("TaperAngle",
                    new LocalizableString(LocalizableString.CommonStringResources, (uint)SurfaceProperties.Constants.IDS_SURFACE_TAPER_ANGLE),
                    Autodesk.Aec.BuiltinType.Angle,
                    Autodesk.Aec.UserInterfaceEditorType.AngleEdit));
            }
        }
    }

    /// <summary>
    /// Descriptor that acts as its own value provider and returns a surface's bounding box.
    /// </summary>
    public class SurfaceBoundBoxPropertyDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        private enum Constants
        {
            AECBX_STR_DISPPROPS_MASSELEM_BOUNDINGBOX = 13053
        }

        public SurfaceBoundBoxPropertyDescriptor() : base()
        {
            Name = "BoundingBox";

            LocalizableString ls = new LocalizableString(LocalizableString.StandardPropertiesResources,
                (uint)Constants.AECBX_STR_DISPPROPS_MASSELEM_BOUNDINGBOX);

            DisplayName = ls.LocalText;
            Description = DisplayName;
            CompareType = PropertyManagement.CompareType.Object;
            // The property system asks this same instance for values, through getPropertyValue
            // below.
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            AutoCADDatabase.Surface localSurface = (AutoCADDatabase.Surface)obj;
            if (obj != null)
            {
                // The box takes the corners of GeometricExtents; a surface spanning (0,0,0) to
                // (10,5,2) yields a BoundBox3d with exactly those min and max points.
                return new BoundBox3d(localSurface.GeometricExtents.MinPoint, localSurface.GeometricExtents.MaxPoint);
            }

            return null;
        }
    }
    /// <summary>
    /// Binds SurfaceProperties to Surface objects; both constructors hand fixed flags to the
    /// generic base.
    /// </summary>
    public class SurfacePropertyProvider : _GSimplePropertyProvider<SurfaceProperties, AutoCADDatabase.Surface>
    {
        public SurfacePropertyProvider(object obj1, object obj2, AecProvider.IPropertyProvider parentProvider) :
            base(obj1, obj2, parentProvider, true, true) { }

        public SurfacePropertyProvider() : base(true) { }

        protected override string getLocalString()
        {
            LocalizableString localString = new LocalizableString(LocalizableString.CommonStringResources,
                (uint)SurfaceProperties.Constants.IDS_OPM_SURFACE);

            return localString.LocalText;
        }
    }
    public class SurfaceProviderFactory : _GPropertyProviderFactory<SurfacePropertyProvider, AutoCADDatabase.Surface>
    {
        /// <summary>
        /// Created with the Replace collection behavior, which is passed straight to the base
        /// factory.
        /// </summary>
        public SurfaceProviderFactory() : base(PropertyCollectionBehaviorType.Replace)
        {
        }

        protected override bool isValid(object obj)
        {
            return base.isValid(obj, true);
        }
    }
}
