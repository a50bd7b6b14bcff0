/*
 * Defines the property set shown for a TrimPlane: the three origin offsets and the two rotation
 * angles, under the localized name Trim.Plane.
 */
using System.Text;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Structural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Summary description for TrimPlaneProperties.
    /// </summary>
    public class TrimPlaneProperties
	: _GSimpleObjectProperties<TrimPlane>
    {
        public TrimPlaneProperties() : base() { }
        public TrimPlaneProperties(object obj) : base(obj) {}
        public TrimPlaneProperties(object obj, IObjectProperties parent)
		: base(obj, parent) {}

        protected override string getLocalString()
        {
           return StringResourceManager.GetString("Trim.Plane");
        }

        /// <summary>
        /// The three offsets are added first, then the two rotations. Each descriptor calls
        /// getOffsetPoint on its own whenever it is read.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new TrimPlaneOffsetXDescriptor());
            m_properties.Add(new TrimPlaneOffsetYDescriptor());
            m_properties.Add(new TrimPlaneOffsetZDescriptor());
            m_properties.Add(new TrimPlaneOffsetRotateAroundYDescriptor());
            m_properties.Add(new TrimPlaneOffsetRotateAroundZDescriptor());
        }
    }
}
