/*
 * Property set for feature control frames. It exposes only the location, read per annotation
 * scale, and takes its name from the provider's static helper.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class FeatureControlFrameProperties : _GSimpleObjectProperties<FeatureControlFrame>
    {
        public FeatureControlFrameProperties()
            : base()
        {
        }

        public FeatureControlFrameProperties(object obj)
            : base(obj)
        { 
        }

        public FeatureControlFrameProperties(object obj, IObjectProperties parent)
            : base (obj, parent)
        {
        }
        
        protected override string getLocalString()
        {
            return FeatureControlFramePropertyProvider.getLocalizedName();
        }

        protected override void addPropertyDescriptors()
        {
            // Location is a point, so it uses the Point3d descriptor.
            m_properties.Add(new AnnoPerScaleRepPoint3dDescriptor(typeof(FeatureControlFrame), "Location"));
        }
    }
}
