/*
 * Declares a provider factory that serves Vector3d values through the generic provider, with
 * PropertyCollectionBehaviorType.Type passed to the base.
 */
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class Vector3dPropertyProviderFactory : _GPropertyProviderFactory<_GGenericPropertyProvider<Vector3d>, Vector3d>
    {
        public Vector3dPropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.Type) { }
    }
}
