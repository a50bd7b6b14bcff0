/*
 * Builds the property set shown for a block reference. It supplies a localized name and adds
 * scale, rotation and position descriptors, leaving out rotation when the object is a table.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class BlockReferenceProperties : _GSimpleObjectProperties<BlockReference>
    {
        /// <summary>
        /// A string resource identifier in the aecpropertymgd library. The provider uses it too, so
        /// both show the same name.
        /// </summary>
        internal enum Constants
        {
            IDS_OPM_BLOCKREF_NAME = 284,
        }

        public BlockReferenceProperties()
            : base()
        {
        }

        public BlockReferenceProperties(object obj)
            : base(obj)
        { 
        }

        public BlockReferenceProperties(object obj, IObjectProperties parent)
            : base (obj, parent)
        {
        }
        
        protected override string getLocalString()
        {
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecpropertymgd, (uint)Constants.IDS_OPM_BLOCKREF_NAME);
            return locStr.LocalText;
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new BlockRefScalePropertyDescriptor());
            // The comparison checks the exact runtime type. Only an object whose type is exactly
            // Table skips rotation.
            if (TargetObject.GetType() != typeof(Table))
            {
                // Don't add rotation for tables
                m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(BlockReference), "Rotation"));
            }
            // Descriptors are added in the order scale, rotation, then position.
            m_properties.Add(new AnnoPerScaleRepPoint3dDescriptor(typeof(BlockReference), "Position"));
        }
    }   
}
