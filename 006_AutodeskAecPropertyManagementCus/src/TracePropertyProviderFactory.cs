/*
 * Declares the factory that creates TracePropertyProvider instances for Trace entities with
 * TypeAndName collection behavior.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{

    public class TracePropertyProviderFactory
        : _GPropertyProviderFactory<TracePropertyProvider, Trace>
    {
        public TracePropertyProviderFactory() :
            base(PropertyCollectionBehaviorType.TypeAndName) { }
    }
}
