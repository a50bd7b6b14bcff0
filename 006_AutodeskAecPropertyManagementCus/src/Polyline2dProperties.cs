/*
 * Defines the property set for Polyline2d entities. It takes its name from resource 306 in the
 * AecPropDataMgd library and adds one "Vertices" descriptor. That descriptor lists whatever items
 * the polyline yields when it is enumerated.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class Polyline2dProperties
        : _GSimpleObjectProperties<Polyline2d>
    {
        /// <summary>
        /// Polyline2dPropertyProvider reads this same constant, which keeps the provider's name in
        /// step with the set's name.
        /// </summary>
        internal enum Constants
        {
            // string resource for property set name
            IDS_OPM_2DPOLYLINE_NAME = 306,
        }

        public Polyline2dProperties()
            : base()
        {
        }

        public Polyline2dProperties(object obj)
            : base(obj)
        {
        }

        public Polyline2dProperties(object obj, Autodesk.Aec.PropertyManagement.IObjectProperties parent)
            : base(obj, parent)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)Constants.IDS_OPM_2DPOLYLINE_NAME);
            return ls.LocalText;
        }


        /// <summary>
        /// This uses the generic EnumerableVerticesPropertyDescriptor, so the value is null when
        /// the polyline yields no items.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            // Add the Vertices descriptor
            m_properties.Add(new EnumerableVerticesPropertyDescriptor());

        }

    }
}
