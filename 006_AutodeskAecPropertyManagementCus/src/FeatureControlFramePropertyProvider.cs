/*
 * Property provider for feature control frames. It defines an internal static localized name from
 * aecpropertymgd, shared with FeatureControlFrameProperties.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class FeatureControlFramePropertyProvider
        : _GSimplePropertyProvider<FeatureControlFrameProperties, FeatureControlFrame>
    {
        internal enum Constants
        {
            IDS_OPM_TOLERANCE_NAME                  = 314,
        }

        public FeatureControlFramePropertyProvider()
            : base()
        {
        }

        /// <summary>
        /// Uses the base three-argument constructor without the extra flags that the text and
        /// dimension providers pass.
        /// </summary>
        public FeatureControlFramePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
        }

        /// <summary>
        /// The new modifier hides an inherited getLocalizedName. Because it is static, the
        /// properties class can call it without a provider instance.
        /// </summary>
        internal new static string getLocalizedName()
        {
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecpropertymgd, (uint)Constants.IDS_OPM_TOLERANCE_NAME);
            return locStr.LocalText;
        }

        protected override string getLocalString()
        {
            return getLocalizedName();
        }
    }
}
