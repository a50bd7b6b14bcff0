/*
 * Declares a provider factory that serves Vector2d values through the generic provider, built with
 * PropertyCollectionBehaviorType.Type instead of TypeAndName.
 */
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class Vector2dPropertyProviderFactory
            : _GPropertyProviderFactory<_GGenericPropertyProvider<Vector2d>, Vector2d>
    {
        public Vector2dPropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.Type) { }
    }
}
