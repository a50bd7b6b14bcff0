using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// A custom descriptor base implementation for properties of the AutoCAD Helix class.
    /// </summary>
    public abstract class HelixDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Encapsulated specific property value retrieval for Helix
        /// </summary>
        protected abstract Object getValue(Helix acadHelix);
        /// <summary>
        /// Default constructor
        /// </summary>
        public HelixDescriptor()
        {
            // The descriptor serves as its own value provider, so the framework calls
            // getPropertyValue on this instance.
            ValueProvider = this;
        }
        #region IPropertyValueProvider support
        /// <summary>
        /// Returns the value for the encapsulated property for the object.
        /// </summary>
        /// <param name="obj">A Helix object.</param>
        /// <returns>Returns the value for a given object.</returns>
        public virtual Object getPropertyValue(Object obj)
        {
            // Objects that are not a Helix or derived from it give null, so getValue only receives
            // a Helix.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType())) return null;
            Helix acadHelix = obj as Helix;
            return getValue(acadHelix);
        }
        /// <summary>
        /// Returns the supported type for the IPropertyValueProvider interface.
        /// </summary>
        /// <returns></returns>
        public Type supportedClassType()
        {
            return typeof(Helix);
        }
        #endregion
    }

    /// <summary>
    /// <para>A custom descriptor implementation that defines the "Position" property for the AutoCAD Helix class.</para> 
    /// </summary>
    public class HelixAxisDescriptor : HelixDescriptor
    {
        /// <summary>
        /// <c>HelixAxisDescriptor</c> Constructor
        /// </summary>
        public HelixAxisDescriptor()
        {
            Name = "Position";
            DisplayName = StringResourceManager.Position;
            Description = DisplayName;
            UnitType = BuiltinType.none;
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.PointE);
        }

        /// <summary>
        /// This method gets the value for the Helix property.
        /// </summary>
        /// <param name="helix">Property Input For Helix</param>
        /// <returns>Point3d Data From Helix.GetAxisPoint()</returns>
        protected override object getValue(Helix helix)
        {
            // acadHelix is not null
            if (helix == null) return null;
            // The axis point is the helix base point on its axis, and it is returned as the
            // Position value.
            return helix.GetAxisPoint();
        }
    }


    /// <summary>
    /// A custom descriptor implementation that defines the "Rotation" 
    /// property for the AutoCAD Helix class.
    /// </summary>
    public class HelixRotationDescriptor : HelixDescriptor
    {
        /// <summary>
        /// <c>HelixRotationDescioptor</c> Constructor
        /// </summary>
        public HelixRotationDescriptor()
        {
            Name = "Rotation";
            // The display name comes from the XBASE resource rather than StringResourceManager,
            // sharing the built-in "Rotation" label.
            DisplayName = new LocalizableString(LocalizableString.CommonResourceDll.XBASE, (int)Constants.IDS_AECXBASE_OPM_ROTATION).LocalText;
            Description = DisplayName;
            // Special comparison is used when several objects are selected, because plain equality
            // is unreliable for angles.
            CompareType = CompareType.Special;
            UnitType = BuiltinType.Angle;
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.AngleE);
            ValueProvider = this;
        }

        /// <summary>
        /// <para>This method gets the "Rotation" property value for the AutoCAD 
        /// Helix parameter passed into it if valid. </para>
        /// <para>
        /// The rotation is the angle of the vector from the axis point to the start point,
        /// measured on the plane through the axis point that is normal to the helix axis.
        /// </para>
        /// </summary>
        /// <param name="helix">Property Input For Helix</param>
        /// <returns>Rotation Value From Helix</returns>
        protected override object getValue(Helix helix)
        {
            // helix is not null
            if (helix == null) return null;

            // Rotation is the angle of the vector from the axis point to the start point, measured
            // in the plane normal to the axis through the axis point.
            Point3d axisPoint = helix.GetAxisPoint();
            Vector3d startPoint = helix.StartPoint - axisPoint;
            Plane plane = new Plane(axisPoint, helix.AxisVector);

            // AngleOnPlane measures against the plane's own reference axis, so the result depends
            // on how Plane picks that axis for the given normal.
            return startPoint.AngleOnPlane(plane);
        }
        enum Constants : int
        {
            IDS_AECXBASE_OPM_ROTATION = 21572,  // Rotation
        }
    }

    /// <summary>
    /// A custom properties class for Helix.
    /// </summary>
    public class HelixProperties : _GSimpleObjectProperties<Helix>
    {
        /// <summary>
        /// <c>HelixProperties</c> Constructor
        /// </summary>
        public HelixProperties() : base() { }
        /// <summary>
        /// <c>HelixProperties</c> Constructer For Argument "obj"
        /// </summary>
        /// <param name="obj"></param>
        public HelixProperties(Object obj) : base(obj) { }
        /// <summary>
        /// <c>HelixProperties</c> Constructer For Arguments "obj" and "parent"
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="parent"></param>
        public HelixProperties(Object obj, IObjectProperties parent) : base(obj, parent) { }
        /// <summary>
        /// This method provides the localized name for the class
        /// </summary>
        /// <returns>String data from Helix Property's Resource</returns>
        protected override string getLocalString()
        {
            // The same resource id is reused by HelixPropertyProvider, so both show one class
            // name.
            LocalizableString localString = new LocalizableString(LocalizableString.CommonResourceDll.STANDARDS, (int)Constants.IDS_OPM_HELIX_NAME);
            return localString.LocalText;
        }
        /// <summary>
        /// This method adds all new descriptor implementations to the internal container.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            // The order of addition sets the order the properties appear in the palette.
            m_properties.Add(new HelixAxisDescriptor());
            m_properties.Add(new HelixRotationDescriptor());
        }
        internal enum Constants : int
        {
            IDS_OPM_HELIX_NAME = 568,   // Helix
        }

    }

    /// <summary>
    /// A custom properties provider for Helix.
    /// </summary>
    public class HelixPropertyProvider : _GSimplePropertyProvider<HelixProperties,Helix>
    {
        /// <summary>
        /// <c>HelixPropertyProvider</c> Constructer For Arguments "obj1", "obj2" and "parentProvider"
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="obj2"></param>
        /// <param name="parentProvider"></param>
        public HelixPropertyProvider(Object obj1, Object obj2, IPropertyProvider parentProvider) : base(obj1, obj2, parentProvider) { }
        /// <summary>
        /// <c>HelixPropertyProvider</c> Constructor
        /// </summary>
        public HelixPropertyProvider() { }
        /// <summary>
        /// This method provides the localized name for the class
        /// </summary>
        /// <returns>String data from Helix Property's Resource</returns>
        protected override string getLocalString()
        {
            LocalizableString localString = new LocalizableString(LocalizableString.CommonResourceDll.STANDARDS, (int)HelixProperties.Constants.IDS_OPM_HELIX_NAME);
            return localString.LocalText;
        }
    }
    /// <summary>
    /// <c>HelixPropertyProviderFactory</c> instantiates a PropertyProvider .
    /// </summary>
    public class HelixPropertyProviderFactory : _GPropertyProviderFactory<HelixPropertyProvider, Helix>
    {
        /// <summary>
        /// <c>HelixPropertyProviderFactory</c> Constructor 
        /// </summary>
        public HelixPropertyProviderFactory() : base(PropertyCollectionBehaviorType.PropertyProvider) { }
    }
}
