/*
 * Property set for 3D faces. It holds an area descriptor and a vertex-list descriptor, and its
 * localized name comes from aecpropertymgd.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class FaceProperties : _GSimpleObjectProperties<Face>
    {
        internal enum Constants
        {
            /// <summary>
            /// A resource identifier that FacePropertyProvider also reads, so both show the same
            /// name.
            /// </summary>
            IDS_OPM_3DFACE_NAME = 279,
        }

        public FaceProperties() 
            : base()
        {
        }

        public FaceProperties(object obj)
            : base(obj)
        { 
        }

        public FaceProperties(object obj, IObjectProperties parent)
            : base (obj, parent)
        {
        }
        
        protected override string getLocalString()
        {
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecpropertymgd, (uint)Constants.IDS_OPM_3DFACE_NAME);
            return locStr.LocalText;
        }
        
        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new FaceAreaDescriptor());
            // Area is listed before the vertices.
            m_properties.Add(new FaceVerticesDescriptor());
        }
    }
}
