/*
 * Declares a Type-behavior factory for TableDataLinkDescriptorValue that adds its own validity
 * check on top of the base check.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class TableDataLinkPropertyProviderFactory
            : _GPropertyProviderFactory<_GGenericPropertyProvider<TableDataLinkDescriptorValue>, TableDataLinkDescriptorValue>
    {
        public TableDataLinkPropertyProviderFactory() : base(PropertyCollectionBehaviorType.Type) { }

        protected override bool isValid(object obj)
        {
            if (!base.isValid(obj))
            {
                return false;
            }
            TableDataLinkDescriptorValue value = (TableDataLinkDescriptorValue)obj;
            // An object that passes the base check is still rejected when it is null or when its
            // Table, compared as a DisposableWrapper, is null.
            if (null == value || null == (DisposableWrapper)value.Table)
            {
                return false;
            }
            return true;
        }
    }
}
