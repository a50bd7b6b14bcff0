/*
 * Property set for single-line text. It exposes height, justification, rotation and position, each
 * read per annotation scale by property name, and takes its name from the provider's static
 * helper.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class DBTextProperties : _GSimpleObjectProperties<DBText>
    {
        public DBTextProperties()
            : base()
        {
        }

        public DBTextProperties(object obj)
            :base(obj)
        { 
        }

        public DBTextProperties(object obj, IObjectProperties parent)
            :base (obj, parent)
        {
        }

        protected override string getLocalString()
        {
            // Calls the provider's static helper so the property set and the provider show one
            // name.
            return DBTextPropertyProvider.getLocalizedName();
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(DBText), "Height"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(DBText), "Justify"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(DBText), "Rotation"));
            // Position is a point, so it uses the Point3d descriptor, while the other three use
            // the base descriptor.
            m_properties.Add(new AnnoPerScaleRepPoint3dDescriptor(typeof(DBText), "Position"));
        }
    }
}
