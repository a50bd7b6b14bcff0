/*
 * Abstract base for descriptors that read a value from a PolygonMesh. getPropertyValue checks that
 * the object derives from the type supportedClassType returns, casts it, and passes it to the
 * subclass's getValue. Any other object gives null.
 */
using System;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Internal;

// Sample Property Provider

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public abstract class PolygonMeshDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        protected abstract object getValue(PolygonMesh acadPolygonMesh);

        public PolygonMeshDescriptor()
        {
            // Registering itself as the value provider routes lookups into getPropertyValue, and
            // from there to the subclass's getValue.
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (false == ClassValidator.isDerivedFrom(obj, this.supportedClassType()))
                return null;

            PolygonMesh acadPolygonMesh = obj as PolygonMesh;

            return getValue(acadPolygonMesh);
        }

        public System.Type supportedClassType()
        {
            return typeof(PolygonMesh);
        }
    }
}
