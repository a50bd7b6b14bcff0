/*
 * Declares a provider factory that serves Point3d values through the generic provider, with
 * PropertyCollectionBehaviorType.Type passed to the base.
 */
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class Point3dPropertyProviderFactory : _GPropertyProviderFactory<_GGenericPropertyProvider<Point3d>, Point3d>
    {
        public Point3dPropertyProviderFactory() : 
            base(PropertyCollectionBehaviorType.Type) { }
    }
}
