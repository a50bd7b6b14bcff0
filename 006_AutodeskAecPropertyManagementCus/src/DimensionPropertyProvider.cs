/*
 * Property provider for dimensions. It reads its localized name from the aecdispS97 library and
 * shares that name with DimensionProperties through an internal static helper.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class DimensionPropertyProvider
        : _GSimplePropertyProvider<DimensionProperties, Dimension>
    {
        internal enum Constants
        {
            IDS_AECXBASE_OPM_CATEGORY_DIMENSION     = 0X53ED,
        }

        public DimensionPropertyProvider() : base() {}

        /// <summary>
        /// The only provider here with this constructor. It forwards supportsSubclassesForValidity
        /// unchanged to the base.
        /// </summary>
        public DimensionPropertyProvider(bool supportsSubclassesForValidity) : base(supportsSubclassesForValidity) {}

        /// <summary>
        /// Passes the same fixed false and true flags to the base as the block reference and text
        /// providers do.
        /// </summary>
        public DimensionPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
             : base(obj1, obj2, parentProvider, false, true)
         {
         }

        /// <summary>
        /// The new modifier hides an inherited getLocalizedName. Because it is static,
        /// DimensionProperties can call it directly.
        /// </summary>
        internal new static string getLocalizedName()
        {
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecdispS97, (uint)Constants.IDS_AECXBASE_OPM_CATEGORY_DIMENSION);
            return locStr.LocalText;
        }

        protected override string getLocalString()
        {
            return getLocalizedName();
        }
    }
}
