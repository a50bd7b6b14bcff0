/*
 * Declares a provider factory that serves database Curve objects through the generic provider,
 * using PropertyCollectionBehaviorType.Type behavior.
 */
using System.Windows;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class CurvePropertyProviderFactory : _GPropertyProviderFactory<_GGenericPropertyProvider<Curve>, Curve>
    {
        public CurvePropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.Type) { }
    }
}
