/*
 * Defines the property set for Region entities. It takes its name from resource 309 in the
 * AecPropDataMgd library and adds three descriptors for the origin, the lower bound and the upper
 * bound.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class RegionProperties
        : _GSimpleObjectProperties<Region>
    {
        /// <summary>
        /// RegionPropertyProvider reads this same constant for its own name.
        /// </summary>
        internal enum Constants
        {
            // string resource for property set name
            IDS_OPM_REGION_NAME = 309,
        }

        public RegionProperties()
            : base()
        {
        }

        public RegionProperties(object obj)
            : base(obj)
        {
        }

        public RegionProperties(object obj, Autodesk.Aec.PropertyManagement.IObjectProperties parent)
            : base(obj, parent)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)Constants.IDS_OPM_REGION_NAME);
            return ls.LocalText;
        }


        /// <summary>
        /// The descriptors are added in this order: origin, lower bound, upper bound.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new RegionOriginDescriptor());
            m_properties.Add(new RegionLowerBoundaryDescriptor());
            m_properties.Add(new RegionUpperBoundaryDescriptor());
        }
    }
}
