/*
 * Holds two factories. The first creates block definition providers with single behavior and
 * rejects definitions that come from external references. The second creates generic providers
 * with multi behavior for the content values produced by BlockTableRecordContentDescriptor, and
 * rejects values that wrap no record.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class BlockTableRecordPropertyProviderFactory : _GPropertyProviderFactory<BlockTableRecordPropertyProvider, BlockTableRecord>
    {
        public BlockTableRecordPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.BehaviorSingle)
        {
        }

        protected override bool isValid(object obj)
        {
            // The base check runs first, and only objects it accepts reach the cast and property
            // read below.
            if (false == base.isValid(obj))
            {
                return false;
            }

            BlockTableRecord blockDef = obj as BlockTableRecord;
            // A block definition that comes from an external reference is not given a provider.
            return !blockDef.IsFromExternalReference;
        }
    }
    
    public class BlockTableRecordContentPropertyProviderFactory : _GPropertyProviderFactory<_GGenericPropertyProvider<BlockTableRecordContentDescriptorValue>, BlockTableRecordContentDescriptorValue>
    {
        /// <summary>
        /// Uses multi-collection behavior, while every other factory here uses single behavior.
        /// </summary>
        public BlockTableRecordContentPropertyProviderFactory()
            : base (PropertyCollectionBehaviorType.BehaviorMulti)
        {
        }

        protected override bool isValid(object obj)
        {
            if (false == base.isValid(obj))
            {
                return false;
            }

            BlockTableRecordContentDescriptorValue value = obj as BlockTableRecordContentDescriptorValue;
            // A content value built from null wraps no record and gets no provider.
            if (null == value.BlockTableRecord)
            {
                return false;
            }
            return true;
        }
    }
}
