/*
 * Declares a provider factory that serves Point2d values through the generic provider, using
 * PropertyCollectionBehaviorType.Type behavior.
 */
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class Point2dPropertyProviderFactory : _GPropertyProviderFactory<_GGenericPropertyProvider<Point2d>, Point2d>
    {
        public Point2dPropertyProviderFactory() : base(PropertyCollectionBehaviorType.Type) { }
    }
}
