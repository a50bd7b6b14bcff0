/*
 * Property provider for block definitions. It delegates both its localized name and its type
 * support to BlockTableRecordProperties, which keeps the two classes in agreement.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class BlockTableRecordPropertyProvider
        : _GSimplePropertyProvider<BlockTableRecordProperties,BlockTableRecord>
    {
        public BlockTableRecordPropertyProvider()
            :base()
        {
        }

        /// <summary>
        /// Unlike the block reference provider, this calls the base three-argument constructor
        /// without extra flags.
        /// </summary>
        public BlockTableRecordPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            :base(obj1, obj2, parentProvider)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecdispS91, (uint)BlockTableRecordProperties.Constants.AECSD_STR_GRAPHIC_BLOCK);
            return locStr.LocalText;
        }

        public override bool supportsType(Type type)
        {
            // Accepts exactly the types that BlockTableRecordProperties.supportsType accepts.
            return BlockTableRecordProperties.supportsType(type);
        }
    }
}
