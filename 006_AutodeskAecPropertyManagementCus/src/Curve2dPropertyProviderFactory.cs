/*
 * Declares a provider factory that serves Curve2d values through the generic provider, built with
 * PropertyCollectionBehaviorType.Type instead of TypeAndName.
 */
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Geometry;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class Curve2dPropertyProviderFactory : _GPropertyProviderFactory<_GGenericPropertyProvider<Curve2d>, Curve2d>
    {
        public Curve2dPropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.Type) { }
    }
}
