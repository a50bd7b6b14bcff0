/*
 * Defines the property set for 2D Solid entities. It takes its name from resource 311 in the
 * AecPropDataMgd library and adds one "Vertices" descriptor. The generic short-indexed vertex
 * descriptor reads the points through a Solid method that is named by a string.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class Solid2dProperties
        : _GSimpleObjectProperties<Solid>
    {
        /// <summary>
        /// Solid2dPropertyProvider reads this same constant for its own name.
        /// </summary>
        internal enum Constants
        {
            // string resource for property set name
            IDS_OPM_SOLID_NAME = 311,
        }

        public Solid2dProperties()
            : base()
        {
        }

        public Solid2dProperties(object obj)
            : base(obj)
        {
        }

        public Solid2dProperties(object obj, Autodesk.Aec.PropertyManagement.IObjectProperties parent)
            : base(obj, parent)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)Constants.IDS_OPM_SOLID_NAME);
            return ls.LocalText;
        }


        protected override void addPropertyDescriptors()
        {
            // Add the Vertices descriptor
            _GGetVerticesPropertyDescriptorShort<Solid> verticesDescriptor
                = new _GGetVerticesPropertyDescriptorShort<Solid>("Vertices", new LocalizableString(StringResourceManager.Vertices));
            // The descriptor finds the method by this name, so the string must match a method on
            // Solid. Renaming either one breaks vertex reading.
            verticesDescriptor.MethodGet = "GetPointAt";
            m_properties.Add(verticesDescriptor);
        }


    }
}
