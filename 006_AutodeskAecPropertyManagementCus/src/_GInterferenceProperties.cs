/*
 * Assembles the property set shown for an interference object. It is labelled with the
 * Entity.Interference string, returns true from useParentName, and adds a description descriptor
 * followed by a type descriptor.
 */
using System.Text;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class _GInterferenceProperties<TTYPE>
        : _GSimpleObjectProperties<TTYPE>
        where TTYPE : Aec.DatabaseServices.ImpObject
    {
        public _GInterferenceProperties() { }

        public _GInterferenceProperties(object obj) : base(obj) { }

        public _GInterferenceProperties(object obj, IObjectProperties parent) : base(obj, parent) { }

        protected override string getLocalString()
        {
            return StringResourceManager.GetString("Entity.Interference");
        }

        protected override bool useParentName()
        {
            return true;
        }

        protected override void addPropertyDescriptors()
        {
            // The order of these calls sets the order in m_properties: the description comes
            // first, then the type.
            m_properties.Add(new _GInterferenceDescriptionDescriptor<TTYPE>());
            m_properties.Add(new _GInterferenceTypeDescriptor<TTYPE>());
        }
    }
}
