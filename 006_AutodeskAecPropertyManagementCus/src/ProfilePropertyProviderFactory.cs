/*
 * Declares a provider factory that serves Profile values through the generic provider, with
 * PropertyCollectionBehaviorType.Type passed to the base.
 */
using System.Windows;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Geometry;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class ProfilePropertyProviderFactory
        : _GPropertyProviderFactory<_GGenericPropertyProvider<Profile>, Profile>
    {
        public ProfilePropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.Type) { }
    }
}
