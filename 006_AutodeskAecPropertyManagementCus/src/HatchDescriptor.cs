/*
 * Abstract base for hatch descriptors. It registers itself as its own value provider, passes only
 * objects derived from Hatch to the subclass hook, and returns null for anything else.
 */
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;
using System;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public abstract class HatchDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        protected abstract object getValue(Hatch acadHatch);

        public HatchDescriptor() : base()
        {
            // The framework reads values through getPropertyValue on this same instance.
            ValueProvider = this;
        }
        public virtual object getPropertyValue(Object obj)
        {
            // An object that does not derive from Hatch yields null without calling the hook.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
            {
                return null;
            }
            Hatch hatch = obj as Hatch;
            return getValue(hatch);
        }
        public Type supportedClassType()
        {
            return typeof(Hatch);
        }
    }
}
