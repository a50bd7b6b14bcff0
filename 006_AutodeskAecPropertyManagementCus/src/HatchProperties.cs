/*
 * Property set for hatches. It exposes location, origin, two gradient colors and a
 * gradient-centered flag, and takes its localized name from aecpropertymgd.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class HatchProperties : _GSimpleObjectProperties<Hatch>
    {
        internal enum Constants
        {
            /// <summary>
            /// A string resource identifier in the aecpropertymgd library used for the hatch
            /// category name.
            /// </summary>
            IDS_OPM_HATCH_NAME                = 295,
        }

        public HatchProperties()
            : base()
        {
        }

        public HatchProperties(object obj)
            :base(obj)
        { 
        }

        public HatchProperties(object obj, IObjectProperties parent)
            :base (obj, parent)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecpropertymgd, (uint)Constants.IDS_OPM_HATCH_NAME);
            return locStr.LocalText;
        }
        
        protected override void addPropertyDescriptors()
        {
            // Descriptors are added in the order location, origin, first gradient color, second
            // gradient color, then the centered flag.
            m_properties.Add(new LocationDescriptor());
            m_properties.Add(new HatchOriginPropertyDescriptor());
            m_properties.Add(new HatchGradientColor1PropertyDescriptor());
            m_properties.Add(new HatchGradientColor2PropertyDescriptor());
            m_properties.Add(new HatchGradientIsCenteredPropertyDescriptor());
        }
    }
}
