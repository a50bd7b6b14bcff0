/*
 * Property provider for 3D faces. It pairs FaceProperties with Face and reuses that class's
 * resource identifier for its name.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class FacePropertyProvider
        : _GSimplePropertyProvider<FaceProperties, Face>
    {
        /// <summary>
        /// Uses the base three-argument constructor without extra flags.
        /// </summary>
        public FacePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
        }

        public FacePropertyProvider() 
            : base()
        {
        }
        
        protected override string getLocalString()
        {
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecpropertymgd, (uint)FaceProperties.Constants.IDS_OPM_3DFACE_NAME);
            return locStr.LocalText;
        }
    }
}
