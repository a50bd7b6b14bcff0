using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Provider for polyface meshes, the kind its paired factory registers it for.
    /// </summary>
    public class PolyfaceMeshPropertyProvider : _GSimplePropertyProvider<PolyfaceMeshProperties, PolyFaceMesh>
    {
        /// <summary>
        /// Used by the factory for each object it handles; every argument goes straight to the base
        /// provider.
        /// </summary>
        public PolyfaceMeshPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
            // Constructor of our specific implementation is passed to _GPropertyProviderFactory
            // created objects
        }

        /// <summary>
        /// Parameterless form kept only to satisfy the compiler, as the comment inside says.
        /// </summary>
        public PolyfaceMeshPropertyProvider()
        {
            // Dummy constructor since compiler was complaining of no
            // existing default constructor.  Not used.
        }

        protected override string getLocalString()
        {
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)PolyfaceMeshProperties.Constants.IDS_OPM_POLYFACEMESH_NAME);
            return ls.LocalText;
        }

    }
}
