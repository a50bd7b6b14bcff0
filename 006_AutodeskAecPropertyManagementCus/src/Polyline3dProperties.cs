/*
 * Defines the property set for Polyline3d entities. It takes its name from resource 280 in the
 * AecPropDataMgd library and adds one "Vertices" descriptor, which lists the items the polyline
 * yields when it is enumerated.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class Polyline3dProperties
        : _GSimpleObjectProperties<Polyline3d>
    {
        /// <summary>
        /// Polyline3dPropertyProvider reads this same constant for its own name, so the two stay in
        /// step.
        /// </summary>
        internal enum Constants
        {
            // string resource for property set name
            IDS_OPM_3DPOLYLINE_NAME = 280,
        }

        public Polyline3dProperties()
            : base()
        {
        }

        public Polyline3dProperties(object obj)
            : base(obj)
        {
        }

        public Polyline3dProperties(object obj, Autodesk.Aec.PropertyManagement.IObjectProperties parent)
            : base(obj, parent)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)Constants.IDS_OPM_3DPOLYLINE_NAME);
            return ls.LocalText;
        }


        /// <summary>
        /// The enumerating descriptor returns null, not an empty list, when the polyline yields no
        /// items.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            // Add the Vertices descriptor
            m_properties.Add(new EnumerableVerticesPropertyDescriptor());

        }

    }
}
