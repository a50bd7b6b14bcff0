/*
 * Declares a provider factory that serves Curve3d values through the generic provider, built with
 * PropertyCollectionBehaviorType.Type instead of TypeAndName.
 */
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Geometry;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class Curve3dPropertyProviderFactory : _GPropertyProviderFactory<_GGenericPropertyProvider<Curve3d>, Curve3d>
    {
        public Curve3dPropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.Type) { }
    }
}
