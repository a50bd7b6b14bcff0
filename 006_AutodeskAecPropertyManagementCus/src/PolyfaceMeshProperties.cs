using System;

using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{

    /// <summary>
    /// A custom descriptor implementation that defines the vertices collection 
    /// for a Polyface Mesh object.
    /// </summary>
    /// <remarks>
    /// <para>Encapsulates the standard descriptor implementation required for defining
    /// properites for a PolyfaceMesh object.</para>
    /// 
    /// <para>Typically no modifications of this class is required when used for
    /// defining the property descriptors for a specific database object type.</para>
    /// </remarks>
    public abstract class PolyfaceMeshDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Encapsulated specific property value retrieval PolyfaceMesh 
        /// </summary>
        protected abstract Object getValue(PolyFaceMesh acadPolyfaceMesh);
        /// <summary>
        /// Default constructor
        /// </summary>
        public PolyfaceMeshDescriptor()
        {
            ValueProvider = this;
        }
        #region IPropertyValueProvider support
        /// <summary>
        /// Returns the value for the encapsulated property for the AecObject.
        /// </summary>
        /// <param name="obj">An Aec PolyfaceMesh Object (e.g. 
        /// PolyfaceMesh).</param>
        /// <returns>Returns the value for a given object.</returns>
        public virtual Object getPropertyValue(Object obj)
        {
            // Non-PolyFaceMesh objects give null, so getValue is only called with a PolyFaceMesh.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType())) return null;
            PolyFaceMesh acadPolyfaceMesh = obj as PolyFaceMesh;
            return getValue(acadPolyfaceMesh);
        }
        /// <summary>
        /// Returns the supported type for the IPropertyValueProvider interface.
        /// Typically the actual type of the encapsulated AutoCAD PolyfaceMesh class forthis property.
        /// </summary>
        /// <returns></returns>
        public Type supportedClassType()
        {
            return typeof(PolyFaceMesh);
        }
        #endregion
    }

    public class PolyfaceMeshProperties : _GSimpleObjectProperties<PolyFaceMesh>
    {
        public PolyfaceMeshProperties() { }
        public PolyfaceMeshProperties(Object obj) : base(obj) { }
        public PolyfaceMeshProperties(Object obj, IObjectProperties parent) : base(obj, parent) { }

        protected override string getLocalString()
        {
            LocalizableString locString = new LocalizableString(LocalizableString.CommonResourceDll.STANDARDS, (int)Constants.IDS_OPM_POLYFACEMESH_NAME);
            return locString.LocalText;
        }

        protected override void addPropertyDescriptors()
        {
            // Vertices are enumerated as PolyFaceMeshVertex sub-entities of the mesh.
            m_properties.Add(new _GEnumVerticesPropertyDescriptor<PolyFaceMesh, PolyFaceMeshVertex>("Vertices", new LocalizableString(StringResourceManager.Vertices)));
        }

        internal enum Constants : int
        {
            IDS_OPM_POLYFACEMESH_NAME = 304,   // PolyfaceMesh
        }
    }
}
