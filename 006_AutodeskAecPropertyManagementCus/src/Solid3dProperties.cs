/*
 * Defines the property set for Solid3d entities. It takes its name from resource 281 in the
 * AecPropDataMgd library and adds one descriptor, which gives the solid's position as a Point3d.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class Solid3dProperties
        : _GSimpleObjectProperties<Solid3d>
    {
        /// <summary>
        /// Solid3dPropertyProvider reads this same constant for its own name.
        /// </summary>
        internal enum Constants
        {
            // string resource for property set name
            IDS_OPM_3DSOLID_NAME = 281,
        }

        public Solid3dProperties()
            : base()
        {
        }

        public Solid3dProperties(object obj)
            : base(obj)
        {
        }

        public Solid3dProperties(object obj, Autodesk.Aec.PropertyManagement.IObjectProperties parent)
            : base(obj, parent)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)Constants.IDS_OPM_3DSOLID_NAME);
            return ls.LocalText;
        }


        /// <summary>
        /// The only descriptor is the position, which is read through the COM object and converted
        /// to a point.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            // Add the Origin descriptor
            m_properties.Add(new Solid3dPositionDescriptor());
        }

    }
}
