using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Provider for polygon meshes, the kind its factory registers it for.
    /// </summary>
    public class PolygonMeshPropertyProvider : _GSimplePropertyProvider<PolygonMeshProperties, PolygonMesh>
    {
        /// <summary>
        /// Used by the factory for each object it handles; every argument goes straight to the base
        /// provider.
        /// </summary>
        public PolygonMeshPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
            // Constructor of our specific implementation is passed to _GPropertyProviderFactory
            // created objects
        }

        /// <summary>
        /// Parameterless form kept only to satisfy the compiler.
        /// </summary>
        public PolygonMeshPropertyProvider()
        {
            // Dummy constructor since compiler was complaining of no
            // existing default constructor.  Not used.
        }

        protected override string getLocalString()
        {
            // Shares the name constant with PolygonMeshProperties so that both show the same
            // label.
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)PolygonMeshProperties.Constants.IDS_OPM_POLYGONMESH_NAME);
            return ls.LocalText;
        }

    }
}
