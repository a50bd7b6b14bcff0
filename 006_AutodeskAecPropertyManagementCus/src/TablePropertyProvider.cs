/*
 * Registers a TypeAndName factory for AutoCAD Table objects. The provider it creates exposes each
 * table through TableProperties and takes its label from an AutoCAD string resource.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class TablePropertyProviderFactory : _GPropertyProviderFactory<TablePropertyProvider, Table>
    {
        public TablePropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.TypeAndName) { }
    }

    public class TablePropertyProvider : _GSimplePropertyProvider<TableProperties, Table>
    {
        public TablePropertyProvider()
        {
        }
        public TablePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider) :
            base(obj1, obj2, parentProvider) { }

        protected override string getLocalString()
        {
            // The id comes from TableProperties.Constants, and LocalText returns the string stored
            // under that id in the AutoCAD common resource library.
            LocalizableString ls = new LocalizableString(
                LocalizableString.CommonResourceDll.AutoCAD, (uint)TableProperties.Constants.IDS_OPM_TABLE);
            return ls.LocalText;
        }
    }
}
