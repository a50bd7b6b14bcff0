/*
 * Groups BoundSpaces properties for a pair of entities handled together, delegating per-object
 * work to BoundSpacesObjectProperties. When either target has a real ObjectId, equivalence checks
 * and value collection use the overloads that take both target objects; otherwise the base
 * behavior applies.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BoundSpaces
{
	public class BoundSpacesPropertyProvider : _GSimplePropertyProvider<BoundSpacesObjectProperties, Entity>
	{
		public BoundSpacesPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
			: base(obj1, obj2, parentProvider, multiObject: true, handlesSelectionFilterChanges: true)
		{
			// Only a top-level provider is renamed. The first object's class name wins, and the
			// second's is used when the first yields null, e.g. obj1 null and obj2 an entity.
			if (parentProvider == null)
			{
				string displayName = BoundSpacesObjectProperties.getDisplayName(obj1);
				string displayName2 = BoundSpacesObjectProperties.getDisplayName(obj2);
				if (displayName != null)
				{
					DisplayName = displayName;
				}
				else if (displayName2 != null)
				{
					DisplayName = displayName2;
				}
			}
		}

		public BoundSpacesPropertyProvider()
			: base(multiObject: true)
		{
		}

		public override bool arePropertiesEquivalent()
		{
			if (areObjectsValid())
			{
				return impArePropertiesEquivalent(m_objProps1.TargetObject, m_objProps2.TargetObject);
			}
			return base.arePropertiesEquivalent();
		}

		public override bool collectValues()
		{
			if (areObjectsValid())
			{
				return collectValues(m_objProps1.TargetObject, m_objProps2.TargetObject);
			}
			return base.collectValues();
		}

		protected override string getLocalString()
		{
			LocalizableString localizableString = new LocalizableString(LocalizableString.CommonResourceDll.BaseResourceDll, (uint)BoundSpacesObjectProperties.Constants.AECB_STR_ENTITY);
			return localizableString.LocalText;
		}

		private bool areObjectsValid()
		{
			// One target with a non-null id is enough; when both ids are null the callers fall
			// back to the base methods.
			ObjectId objectId = PropertyUtilities.getObjectId(m_objProps1.TargetObject);
			ObjectId objectId2 = PropertyUtilities.getObjectId(m_objProps2.TargetObject);
			if (!objectId.IsNull || !objectId2.IsNull)
			{
				return true;
			}
			return false;
		}
	}
}
