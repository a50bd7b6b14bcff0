/*
 * Abstract base for descriptors that read a value from a 2D Solid through its COM object.
 * getPropertyValue checks that the object derives from Solid and casts it. It then takes
 * AcadObject as an AcadSolid and passes that to the subclass's getValue; other objects give null.
 */
using System;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.Internal;

// Sample Property Provider

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public abstract class Solid2dBaseDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        protected abstract object getValue(AcadSolid acadSolid);

        public Solid2dBaseDescriptor()
        {
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (false == ClassValidator.isDerivedFrom(obj, this.supportedClassType()))
                return null;

            Solid solid2d = obj as Solid;
            // If AcadObject is not an AcadSolid, 'as' gives null, and that null is passed on to
            // getValue.
            AcadSolid acadSolid = solid2d.AcadObject as AcadSolid;

            return getValue(acadSolid);
        }

        public System.Type supportedClassType()
        {
            return typeof(Solid);
        }
    }
}
