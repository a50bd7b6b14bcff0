/*
 * An abstract factory base for interference types: a concrete subclass fixes TTYPE and gets
 * _GInterferencePropertyProvider instances with TypeAndName behavior.
 */
using Autodesk.AutoCAD.Runtime;

using Aec = Autodesk.Aec;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public abstract class _GInterferenceProviderFactory<TTYPE>
      : _GPropertyProviderFactory<_GInterferencePropertyProvider<TTYPE>, TTYPE>
      where TTYPE : Aec.DatabaseServices.ImpObject
    {
        public _GInterferenceProviderFactory() :
            base(PropertyCollectionBehaviorType.TypeAndName) { }
    }
}
