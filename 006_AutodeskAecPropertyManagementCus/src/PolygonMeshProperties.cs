/*
 * Defines the property set shown for PolygonMesh entities. Its name is string resource 305, read
 * from the AecPropDataMgd resource library. It holds one "Vertices" descriptor, which is the
 * generic enumerating descriptor typed to PolygonMesh and PolygonMeshVertex.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class PolygonMeshProperties
        : _GSimpleObjectProperties<PolygonMesh>
    {
        /// <summary>
        /// The id is internal because PolygonMeshPropertyProvider reads the same constant, so the
        /// set and the provider show the same name.
        /// </summary>
        internal enum Constants
        {
            // string resource for property set name
            IDS_OPM_POLYGONMESH_NAME = 305,
        }

        public PolygonMeshProperties()
            : base()
        {
        }

        public PolygonMeshProperties(object obj)
            : base(obj)
        {
        }

        public PolygonMeshProperties(object obj, Autodesk.Aec.PropertyManagement.IObjectProperties parent)
            : base(obj, parent)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)Constants.IDS_OPM_POLYGONMESH_NAME);
            return ls.LocalText;
        }


        /// <summary>
        /// There is a single descriptor. Its label is the shared Vertices string, wrapped in a
        /// LocalizableString.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            // Add the Vertices descriptor
            m_properties.Add(new Autodesk.Aec.PropertyManagement._GEnumVerticesPropertyDescriptor<PolygonMesh, PolygonMeshVertex>
                ("Vertices", new LocalizableString(StringResourceManager.Vertices)));
        }

    }
}
