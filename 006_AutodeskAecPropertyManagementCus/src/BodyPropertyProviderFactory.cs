/*
 * Declares a provider factory that serves modeler Body values through the generic provider,
 * passing PropertyCollectionBehaviorType.Type to the base factory rather than TypeAndName.
 */
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Geometry;
using Mod = Autodesk.Aec.Modeler;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class BodyPropertyProviderFactory : _GPropertyProviderFactory<_GGenericPropertyProvider<Mod.Body>, Mod.Body>
    {
        public BodyPropertyProviderFactory() : base(PropertyCollectionBehaviorType.Type) { }
    }
}
