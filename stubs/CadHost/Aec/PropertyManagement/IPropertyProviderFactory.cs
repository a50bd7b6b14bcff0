// Stand-in for the host's property framework (IPropertyProviderFactory): not the real host.
using System.Collections;

namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>Makes the provider for the objects of the kinds it supports.</summary>
    public interface IPropertyProviderFactory
    {
        IPropertyProvider createProvider(object object1, object object2, IPropertyProvider parent);
        PropertyCollectionBehaviorType Behavior { get; }
        ArrayList SupportedTypes { get; }
    }
}
