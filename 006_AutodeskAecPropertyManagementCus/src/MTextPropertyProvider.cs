using System;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// This is factory for the MTextPropertyProvider
    /// </summary>
    public class MTextPropertyProviderFactory : _GPropertyProviderFactory<MTextPropertyProvider, MText>
    {
        /// <summary>
        /// Default MTextPropertyProviderFactory constructor
        /// </summary>
        public MTextPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.PropertyProvider)
        {
        }
        /// <summary>
        /// Defines whether the given object is the exact same object that this 
        /// PropertyProviderFactory is defined for.
        /// </summary>
        /// <param name="obj">A database object</param>
        /// <returns>Returns true if object is the exact same object that this 
        /// PropertyProviderFactory is defined for otherwise returns false.</returns>
        protected override bool isValid(Object obj)
        {
            // Passing true restricts this factory to exact MText objects, so types derived from
            // MText do not get this provider.
            return isValid(obj, true);
        }
    }

    /// <summary>
    /// This is a custom property provider for a AutoCAD MText class.
    /// It provides the custom property descriptors implementated by 
    /// the AnnoPerScaleRepBaseDescriptor and AnnoPerScaleRepPoint3dDescriptor
    /// classes.
    /// The base implementation provides all detailed property providers
    /// defined in the Aec OPM Framework itself.
    /// </summary>
    public class MTextPropertyProvider : _GSimplePropertyProvider<MTextProperties, MText>
    {
        /// <summary>
        /// MTextPropertyProvider default constructor.
        /// </summary>
        public MTextPropertyProvider() : base() { }

        /// <summary>
        /// MTextPropertyProvider constructor
        /// </summary>
        /// <param name="supportsSubclassesForValidity">If true then the supported type 
        /// is also considered to be valid for all subclasses of it. Otherwise
        /// the exact same type will checked during validation.</param>
        public MTextPropertyProvider(bool supportsSubclassesForValidity) : base(supportsSubclassesForValidity) { }

        /// <summary>
        /// MTextPropertyProvider constructor
        /// </summary>
        /// <param name="obj1">The object for which to provide the properties.</param>
        /// <param name="obj2">If obj1 is an ObjectIdCollection then this the owner.
        /// Should be null otherwise.</param>
        /// <param name="parentProvider">The property provider that provides the parent
        /// ref to this property provider.</param>
        public MTextPropertyProvider(Object obj1, Object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider, false, true)
        {
            ;
        }

        /// <summary>
        /// Local Name function
        /// </summary>
        internal static string getLocalizedName()
        {
            LocalizableString localizedname = new LocalizableString(LocalizableString.CommonResourceDll.STANDARDS, (int)Constants.IDS_OPM_MTEXT_NAME);
            return localizedname.LocalText;
        }

        /// <summary>
        /// Local Name override 
        /// This is needed for showing the local name of the property provider
        /// if no object is selected
        /// </summary>
        /// <returns></returns>
        protected override string getLocalString()
        { 
            return getLocalizedName();
        }

        internal enum Constants : int
        {
            IDS_OPM_MTEXT_NAME = 301,   // MText
        }
    }

    /// <summary>
    /// A custom properties class for MText.
    /// </summary>
    public class MTextProperties : _GSimpleObjectProperties<MText>
    {
        public MTextProperties() { }
        public MTextProperties(Object obj) : base(obj) { }
        public MTextProperties(Object obj, IObjectProperties parent) : base(obj, parent) { }

        protected override string getLocalString()
        {
            return MTextPropertyProvider.getLocalizedName();
        }

        protected override void addPropertyDescriptors()
        {
            // Each descriptor wraps one MText property per annotation scale, so annotative text
            // shows a value for each scale representation.
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(MText), "Attachment"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(MText), "Rotation"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(MText), "TextHeight"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(MText), "Width"));
            m_properties.Add(new AnnoPerScaleRepPoint3dDescriptor(typeof(MText), "Location"));
        }
    }

}
