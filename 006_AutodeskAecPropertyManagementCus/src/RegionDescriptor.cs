/*
 * Abstract base for descriptors that read a value from a Region. getPropertyValue checks that the
 * object derives from Region, casts it, and passes it to the subclass's getValue. Any other object
 * gives null.
 */
using System;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Internal;
using Autodesk.Aec.PropertyData;

// Sample Property Provider

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public abstract class RegionDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        protected abstract object getValue(Region acadRegion);

        public RegionDescriptor()
        {
            // Registering itself as the value provider sends lookups into getPropertyValue, and
            // from there to the subclass's getValue.
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (false == ClassValidator.isDerivedFrom(obj, this.supportedClassType()))
                return null;

            Region acadRegion = obj as Region;

            return getValue(acadRegion);
        }

        public System.Type supportedClassType()
        {
            return typeof(Region);
        }
    }
}
