/*
 * Defines the property set for lightweight Polyline entities. It takes its name from resource 296
 * in the AecPropDataMgd library and adds one "Vertices" descriptor, which records the point, both
 * widths and the segment type of each vertex.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class PolylineProperties
        : _GSimpleObjectProperties<Polyline>
    {
        /// <summary>
        /// PolylinePropertyProvider reads this same constant for its own name.
        /// </summary>
        internal enum Constants
        {
            // string resource for property set name
            IDS_OPM_LWPOLYLINE_NAME = 296,
        }

        public PolylineProperties()
            : base()
        {
        }

        public PolylineProperties(object obj)
            : base(obj)
        {
        }

        public PolylineProperties(object obj, Autodesk.Aec.PropertyManagement.IObjectProperties parent)
            : base(obj, parent)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)Constants.IDS_OPM_LWPOLYLINE_NAME);
            return ls.LocalText;
        }


        /// <summary>
        /// Unlike the 2D and 3D polylines, this entity uses a dedicated descriptor that reads
        /// vertices by index.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            // Add the Vertices descriptor
            m_properties.Add(new PolylineVerticesDescriptor());
        }
    }
}
