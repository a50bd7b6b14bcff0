using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Provider that pairs RegionProperties with Region entities.
    /// </summary>
    public class RegionPropertyProvider : _GSimplePropertyProvider<RegionProperties, Region>
    {
        /// <summary>
        /// Used by the factory for each object it handles; every argument goes straight to the base
        /// provider.
        /// </summary>
        public RegionPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
            // Constructor of our specific implementation is passed to _GPropertyProviderFactory
            // created objects
        }

        /// <summary>
        /// Parameterless form kept only to satisfy the compiler.
        /// </summary>
        public RegionPropertyProvider()
        {
            // Dummy constructor since compiler was complaining of no
            // existing default constructor.  Not used.
        }

        protected override string getLocalString()
        {
            // Shares the name constant with RegionProperties so that both show the same label.
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)RegionProperties.Constants.IDS_OPM_REGION_NAME);
            return ls.LocalText;
        }

    }
}
