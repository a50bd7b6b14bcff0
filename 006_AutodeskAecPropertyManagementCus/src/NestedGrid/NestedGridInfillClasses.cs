using System;
using System.Text;

using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
using Autodesk.Aec.Styles;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
#region InfillTypeDescriptor

    /// <summary>
    /// Custom Property Descriptor for the Infill type drop-down on the palette.
    /// If the infill uses a style, the value will be "Style", else the value will
    /// be simple panel ("Profile" property).
    /// </summary>
    public class InfillTypeDescriptor : TypePropertyDescriptor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InfillTypeDescriptor() :
            base(StringResourceManager.GetString("NestedGrid.Infill.Type"))
        {
            // The registered type decides the label shown, so an arch infill reads as a style and
            // a definition as a simple panel; getPropertyValue below overrides this for arch
            // infills with no style.
            Add(typeof (NestedGridInfillArch),
                StringResourceManager.GetString("NestedGrid.Infill.Type.Style"));
            Add(typeof (NestedGridInfillDefinition),
                StringResourceManager.GetString("NestedGrid.Infill.Type.SimplePanel"));
        } // .ctor

        /// <summary>
        /// If the infill is an architectural infill without a style, the value is
        /// reset to the simple panel type.
        /// </summary>
        public override object getPropertyValue(object obj)
        {
            // Get the general value
            object value = base.getPropertyValue(obj);

            // If the object is an architectural infill, check if it has a style
            if (value != null && obj is NestedGridInfillArch)
            {
                // The type test above guarantees the cast succeeds, so arch is never null here.
                NestedGridInfillArch arch =
                    obj as NestedGridInfillArch;
                // An arch infill with a null style id is shown with the simple panel label, so the
                // drop-down tells styled and unstyled arch infills apart.
                if (arch.InfillStyleId.IsNull)
                    value = GetTypeName(typeof (NestedGridInfillDefinition));
            } // if

            // A null from the base lookup is passed through unchanged, even for an arch infill.
            return value;
        } // getPropertyValue

        /// <summary>
        /// Return true if the given object is an architectural infill that has an
        /// infill style, else false.
        /// </summary>
        internal static bool hasStyle(object obj)
        {
            // Any other type, and null, counts as having no style, so callers can pass whatever
            // the palette hands them.
            if (obj is NestedGridInfillArch)
            {
                NestedGridInfillArch arch =
                    obj as NestedGridInfillArch;
                // Style name and flip descriptors rely on this check before casting, so it must
                // stay the single test of "arch infill with a style".
                return (!arch.InfillStyleId.IsNull);
            } // if

            return false;
        } // hasStyle
    } // InfillTypeDescriptor
#endregion // InfillTypeDescriptor

#region InfillStyleNameDescriptor

    /// <summary>
    /// Custom Property Descriptor for the infill style name of the NestedGridInfillArch class.
    /// </summary>
    public class InfillStyleNameDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        internal enum Constants
        {
            /// <summary>
            /// Resource id for the shared style name label, looked up in the common global
            /// resources.
            /// </summary>
            IDS_AECMATERIALDEF_DISPID_STYLE_NAME = 0x54FF,
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public InfillStyleNameDescriptor ()
        {
            // Name is the key the palette uses to match this property across selected objects, so
            // it stays fixed while DisplayName is localised.
            Name = "StyleName";
            LocalizableString displayName = new LocalizableString(LocalizableString.CommonResourceDll.AecGlobalBase,(uint)Constants.IDS_AECMATERIALDEF_DISPID_STYLE_NAME );
            DisplayName = displayName.LocalText;
            Description = displayName.LocalText;
            // Exactly means values from several selected objects are merged only when equal.
            CompareType = CompareType.Exactly;
            UnitType = BuiltinType.NotUsed;
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType),UserInterfaceEditorType.VisualStyleProperty);
            ValueProvider = this;
        } // .ctor

        /// <summary>
        /// Get the property value using a callback method.
        /// </summary>
        /// <param name="obj">The particular instance of the property.</param>
        /// <returns>
        /// Value for the current property as an object instance or null if the 
        /// Infill don't have a style.
        /// </returns>
        public virtual object getPropertyValue(object obj)
        {
            // Only a styled arch infill has a name to show; everything else yields null, which
            // leaves the row empty.
            if (InfillTypeDescriptor.hasStyle(obj))
            {
                NestedGridInfillArch arch =
                    obj as NestedGridInfillArch;
                // The style id is known to be non-null here because hasStyle checked it.
                return PropertyUtilities.getStyleName(arch.InfillStyleId);
            }
            return null;
        } // getPropertyValue
    } // InfillStyleNameDescriptor
#endregion // InfillStyleNameDescriptor

#region InfillFlipDescriptor

    /// <summary>
    /// Custom Property Descriptor for the boolean properties FlipX and FlipY of the
    /// NestedGridInfillArch class.
    /// </summary>
    public abstract class InfillFlipDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <param name="displayName">The property label.</param>
        /// <param name="axis">The axis of flip.</param>
        public InfillFlipDescriptor(string name, string displayName, FlipAxis axis)
        {
            Name = name;
            DisplayName = displayName;
            Description = DisplayName;
            CompareType = CompareType.Exactly;
            UnitType = BuiltinType.NotUsed;
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType),UserInterfaceEditorType.Boolean);
            // The axis is fixed at construction and picks which of the three orientation flags
            // this descriptor reports.
            m_axis = axis;
            ValueProvider = this;
        } // .ctor

        /// <summary>
        /// Enumerated values for the flip axis.
        /// </summary>
        public enum FlipAxis
        {
            X,
            Y,
            Z
        } // FlipAxis

        /// <summary>
        /// Get the property value using a callback method.
        /// </summary>
        /// <param name="obj">The particular instance of the property.</param>
        /// <returns>
        /// Value for the current property as an object instance or null if the 
        /// Infill don't have a style.
        /// </returns>
        public virtual object getPropertyValue(object obj)
        {
            // Flip flags are reported only for infills that have a style; a simple panel or
            // unstyled infill gives null.
            if (InfillTypeDescriptor.hasStyle(obj))
            {
                NestedGridInfillArch arch =
                    obj as NestedGridInfillArch;
                bool x, y, z;
                // All three flags are read in one call, and the switch keeps only the one for this
                // axis.
                arch.GetOrientation(out x, out y, out z);
                switch (m_axis)
                {
                    case InfillFlipDescriptor.FlipAxis.X:
                        return x;
                    case InfillFlipDescriptor.FlipAxis.Y:
                        return y;
                    // Z falls to the default branch, so any axis value other than X or Y reports
                    // the Z flag.
                    default:
                        return z;
                } // switch
            } // if hasStyle

            // Null rather than false, so the row shows as blank instead of an unchecked box.
            return null;
        } // getPropertyValue

        /// <summary>
        /// The axis this object represents.
        /// </summary>
        private FlipAxis m_axis;
    } // InfillFlipDescriptor
#endregion // InfillFlipDescriptor

#region InfillFlipXDescriptor

    /// <summary>
    /// Custom Property Descriptor for the FlipX boolean property of the NestedGridInfillArch
    /// class.
    /// </summary>
    public class InfillFlipXDescriptor : InfillFlipDescriptor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InfillFlipXDescriptor()
            : base(
                  "FlipX",
                  StringResourceManager.GetString("NestedGrid.Infill.FlipX"),
                  InfillFlipDescriptor.FlipAxis.X) { } // .ctor
    } // InfillFilpXDescriptor
#endregion // InfillFlipXDescriptor

#region InfillFlipYDescriptor

    /// <summary>
    /// Custom Property Descriptor for the FlipY boolean property of the NestedGridInfillArch
    /// class.
    /// </summary>
    public class InfillFlipYDescriptor : InfillFlipDescriptor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InfillFlipYDescriptor()
            : base(
                  "FlipY",
                  StringResourceManager.GetString("NestedGrid.Infill.FlipY"),
                  InfillFlipDescriptor.FlipAxis.Y) { } // .ctor
    } // InfillFlipYDescriptor
#endregion // InfillFlipYDescriptor

#region InfillDefinition Providers

    /// <summary>
    /// Implementation of the base class to derive a provider for the NestedGridInfillDefinition
    /// class.
    /// </summary>
    public class InfillDefinitionPropertyProvider : _GSimplePropertyProvider<InfillDefinitionObjectProperties,NestedGridInfillDefinition>
    {
        /// <summary>
        /// Constructor with required arguments.
        /// </summary>
        /// <param name="obj1">An object supplied by the first selection event.</param>
        /// <param name="obj2">An object supplied by the second selection event.</param>
        /// <param name="parentProvider">The parent Property Provider implementation responsible for
        /// deligating subsequent store, clear and value changed events.</param>
        public InfillDefinitionPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider, true, true) { } // .ctor


        /// <summary>
        /// Constructor for derived providers.
        /// </summary>
        public InfillDefinitionPropertyProvider()
            : base(true) { } // .ctor

        /// <summary>
        /// Get the string string name for display.
        /// </summary>
        protected override string getLocalString()
        {
            // The resource key names the tree node for infill definitions on the palette.
            return StringResourceManager.GetString("NestedGrid.InfillDefinition");
        } // getLocalString
    } // InfillDefinitionPropertyProvider

    /// <summary>
    /// Implementation of the base class for deriving a NestedGridInfillDefinition object provider
    /// factory.
    /// </summary>
    public class InfillDefinitionProviderFactory : _GPropertyProviderFactory<InfillDefinitionPropertyProvider,NestedGridInfillDefinition>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InfillDefinitionProviderFactory() : base(BehaviorType) { } // .ctor
        
        /// <summary>
        /// Return whether the given object is supported by this factory.
        /// </summary>
        /// <param name="obj">The object to check.</param>
        /// <returns>The result of the base class check.</returns>
        protected override bool isValid(object obj)
        {
            // The extra true is passed to the base check; the result is returned unchanged.
            return base.isValid(obj, true);
        } // isValid
    } // InfillDefinitionProviderFactory
#endregion // InfillDefinition Providers
} // namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
