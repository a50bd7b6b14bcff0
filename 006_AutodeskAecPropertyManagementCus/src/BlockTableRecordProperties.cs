/*
 * Property set for block definitions. It holds a single content descriptor, takes its localized
 * name from the aecdispS91 library, and offers a static type test that the matching provider
 * reuses.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class BlockTableRecordProperties : _GSimpleObjectProperties<BlockTableRecord>
    {
        internal enum Constants
        {
            /// <summary>
            /// A resource identifier in aecdispS91 that BlockTableRecordPropertyProvider also
            /// reads, so both show the same name.
            /// </summary>
            AECSD_STR_GRAPHIC_BLOCK                 = 0X4D9E,
        }
        
        public BlockTableRecordProperties()
            : base()
        {
        }

        public BlockTableRecordProperties(object obj)
            :base(obj)
        { 
        }

        public BlockTableRecordProperties(object obj, IObjectProperties parent)
            :base (obj, parent)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecdispS91, (uint)Constants.AECSD_STR_GRAPHIC_BLOCK);
            return locStr.LocalText;
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new BlockTableRecordContentDescriptor());
        }

        /// <summary>
        /// Static so the provider can call it without an instance. It returns true for
        /// BlockTableRecord and for types derived from it.
        /// </summary>
        static public bool supportsType(Type type)
        {
            return ClassValidator.isDerivedFrom(type, typeof(BlockTableRecord));
        }
    }
}
