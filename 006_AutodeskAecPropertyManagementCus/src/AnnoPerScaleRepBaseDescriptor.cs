/*
 * Builds a property descriptor that copies its display metadata from a member found by name on a
 * given type, and reads that member's value through AnnoPerScaleRep.Utilities.getPropertyValue.
 * The descriptor registers itself as its own value provider. Subclasses call isType to check the
 * copied return type before they wrap the value.
 */
using System;

using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class AnnoPerScaleRepBaseDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        PropertyDescriptor m_propDesc;


        public AnnoPerScaleRepBaseDescriptor(Type type, string strMethodName)
        {
            ClassDescriptor cd = PropertyUtilities.loadClassDescriptor(type);
            int i = cd.findLocalizableMember(strMethodName);
            // When the member is not found, m_propDesc stays null and no metadata is copied, so
            // isType then returns false for every type.
            if (i >= 0)
            {
                m_propDesc = cd.LocalizableProperties[i] as PropertyDescriptor;
                CompareType = CompareType.String;
                DisplayName = m_propDesc.DisplayName;
                Description = m_propDesc.Description;
                EditorType = m_propDesc.EditorType;
                ExplicitReturnTypes = m_propDesc.ExplicitReturnTypes;
                Name = m_propDesc.Name;
                ReturnType = m_propDesc.ReturnType;
                UnitType = m_propDesc.UnitType;
            }
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            return AnnoPerScaleRep.Utilities.getPropertyValue(obj, m_propDesc);
        }

        protected bool isType(Type type)
        {
            return null != m_propDesc && null != type && m_propDesc.ReturnType == type.FullName;
        }
    }
}
