/*
 * Property set for dimensions. It exposes the dimension scale, text rotation and text position per
 * annotation scale, and takes its name from the dimension provider.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class DimensionProperties : _GSimpleObjectProperties<Dimension>
    {
        public DimensionProperties() : base()
        {
        }

        public DimensionProperties(object obj) : base(obj)
        {
        }

        public DimensionProperties(object obj, IObjectProperties parent) : base(obj, parent)
        {
        }

        protected override string getLocalString()
        {
            return DimensionPropertyProvider.getLocalizedName();
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(Dimension), "Dimscale"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(Dimension), "TextRotation"));
            // Text position is a point, so it uses the Point3d descriptor rather than the base
            // descriptor.
            m_properties.Add(new AnnoPerScaleRepPoint3dDescriptor(typeof(Dimension), "TextPosition"));
        }
    }
}
