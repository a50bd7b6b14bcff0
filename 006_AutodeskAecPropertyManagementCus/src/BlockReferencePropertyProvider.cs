/*
 * Property provider for block references. It pairs BlockReferenceProperties with BlockReference
 * and shows the same localized name as that properties class.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class BlockReferencePropertyProvider
        : _GSimplePropertyProvider<BlockReferenceProperties, BlockReference>
    {
        /// <summary>
        /// Passes the fixed flags false and true to the base, as the DBText and Dimension providers
        /// also do.
        /// </summary>
        public BlockReferencePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
             : base(obj1, obj2, parentProvider, false, true)
         {
         }

        public BlockReferencePropertyProvider()
            : base()
        {
        }

        protected override string getLocalString()
        {
            // Reuses the properties class's resource identifier so the provider and its property
            // set share one name.
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecpropertymgd, (uint)BlockReferenceProperties.Constants.IDS_OPM_BLOCKREF_NAME);
            return locStr.LocalText;
        }
    }
}
