/*
 * Property provider for single-line text. It defines an internal static localized name that both
 * it and DBTextProperties use.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class DBTextPropertyProvider
        : _GSimplePropertyProvider<DBTextProperties, DBText>
    {
        internal enum Constants
        {
            IDS_OPM_TEXT_NAME                       = 313,
        } 

        public DBTextPropertyProvider()
            : base()
        {
        }

        /// <summary>
        /// Passes the fixed flags false and true to the base, matching the block reference and
        /// dimension providers.
        /// </summary>
        public DBTextPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider, false, true)
        {
        }

        /// <summary>
        /// The new modifier hides an inherited getLocalizedName. Because it is internal and static,
        /// the properties class can call it without a provider instance.
        /// </summary>
        internal new static string getLocalizedName()
        {
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecpropertymgd, (uint)Constants.IDS_OPM_TEXT_NAME);
            return locStr.LocalText;
        }

        protected override string getLocalString()
        {
            return getLocalizedName();
        }
    }
}
