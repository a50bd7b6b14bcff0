using System;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// <para>A specific custom descriptor implementation that defines the 
    /// "GradientColor2" property for the AutoCAD Hatch class.</para> 
    /// </summary>
    public class HatchGradientColor2PropertyDescriptor : HatchDescriptor
    {
        /// <summary>
        /// Constructor of a Hatch property descriptor
        /// </summary>
        public HatchGradientColor2PropertyDescriptor()
        {
            // Name is the key the property is known by in the palette framework; DisplayName and
            // Description come from localized resources and may differ per language.
            Name = "GradientColor2";
            DisplayName = StringResourceManager.GetString("Hatch.GradientColor2");
            Description = DisplayName;
            UnitType = BuiltinType.none;
            // The editor type is passed as the enum member's name string, so renaming the enum
            // member changes the stored value.
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType),UserInterfaceEditorType.ColorPicker);
        }

        protected override Object getValue(Hatch hatch)
        {
            // hatch is guaranteed not to be null
            if (hatch == null) return null;

            // A gradient hatch has two colours; a one-colour gradient or a non-gradient hatch
            // yields fewer entries, and then no second colour is shown.
            GradientColor[] colors = hatch.GetGradientColors();
            if (colors.Length > 1)
            {
                // Index 1 is the second gradient colour; index 0 is the first, which the base
                // palette already exposes.
                return colors[1].Color;
            }
            return null;
        }
    }

    /// <summary>
    /// <para>A specific custom descriptor implementation that defines the 
    /// "GradientCentered" property for the AutoCAD Hatch class.</para> 
    /// </summary>
    public class HatchGradientIsCenteredPropertyDescriptor : HatchDescriptor
    {
        /// <summary>
        /// Constructor of a Hatch property descriptor
        /// </summary>
        public HatchGradientIsCenteredPropertyDescriptor()
        {
            Name = "GradientCentered";
            DisplayName = StringResourceManager.GetString("Hatch.GradientCentered");
            Description = DisplayName;
            UnitType = BuiltinType.none;
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.CheckEdit);
        }

        /// <summary>
        /// The gradient counts as centred exactly when the shift is 0.0; any nonzero shift, however
        /// small, reads as not centred.
        /// </summary>
        protected override Object getValue(Hatch hatch)
        {
            // hatch is guaranteed not to be null
            if (hatch == null) return null;

            return (hatch.GradientShift == 0.0);
        }
    }

    /// <summary>
    /// This is a custom property provider for a AutoCAD Hatch class.
    /// It provides the custom property descriptors implementated by 
    /// HatchGradientColor2PropertyDescriptor and HatchGradientIsCenteredPropertyDescriptor.
    /// The base implementation provides all detailed property providers
    /// defined in the Aec OPM Framework itself.
    /// </summary>
    public class HatchPropertyProvider : _GSimplePropertyProvider<HatchProperties, Hatch>
    {
        /// <summary>
        ///  custom property provider Constructor
        /// </summary>
        public HatchPropertyProvider(Object obj1, Object obj2, IPropertyProvider parentProvider) : base(obj1, obj2, parentProvider) { }

        #region Localization of Name of Provider
        //Implementing the getLocalString() is only needed for those properties that are to be displayed 
        //in the property window when no object is selected and the PEP is active.

        /// <summary>
        /// the empty constructor.
        /// </summary>
        public HatchPropertyProvider() { }

        /// <summary>
        /// It gets the localized name of the object.
        /// </summary>
        /// <returns>It returns the localized name of an object.</returns>
        protected override string getLocalString()
        {
            // The provider's name is looked up by resource id in the shared standards resource, so
            // it stays localized even with nothing selected.
            LocalizableString localizedname = new LocalizableString(LocalizableString.CommonResourceDll.STANDARDS, (int)HatchProperties.Constants.IDS_OPM_HATCH_NAME);
            return localizedname.LocalText;
        }
        #endregion
    }

    /// <summary>
    /// This is a custom descriptor provider factory for a AutoCAD Hatch class.
    /// It simply instantiates the HatchPropertyProvider whenever the 
    /// HatchProperties class for a Hatch object gets instantiated. 
    /// </summary>
    public class HatchProviderFactory : _GPropertyProviderFactory<HatchPropertyProvider, Hatch>
    {
        /// <summary>
        /// HatchProviderFactory Constructor
        /// </summary>
        public HatchProviderFactory() : base(PropertyCollectionBehaviorType.PropertyProvider) { }
    }

}
