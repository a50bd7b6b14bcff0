using System;
using System.Reflection;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Base for descriptors that show a fact about the entity an interference refers to; each
    /// descriptor is its own value provider.
    /// </summary>
    public abstract class _GInterferencePropertyDescriptor<TTYPE>
        : SimplePropertyDescriptor, IPropertyValueProvider
        where TTYPE : Aec.DatabaseServices.ImpObject
    {
        /// <summary>
        /// The children classes would detail on the actual value 
        /// corresponding to the exact interference type. 
        /// </summary>
        abstract protected object getValue(TTYPE interference);

        public _GInterferencePropertyDescriptor()
        {
            ValueProvider = this;
        }

        public Type supportedClassType()
        {
            return typeof(TTYPE);
        }

        /// <summary>
        /// Interference class does not have getter method for entity id
        /// </summary>
        protected ObjectId getEntityId(TTYPE interference)
        {
            object id = interference.GetType().InvokeMember(
                "EntityId", BindingFlags.GetProperty, null, interference, null);

            return (ObjectId)id;
        }
    }
}
