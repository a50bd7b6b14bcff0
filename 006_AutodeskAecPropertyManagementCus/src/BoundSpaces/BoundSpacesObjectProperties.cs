/*
 * Supplies the object-properties node for a single entity, holding only the BoundSpaces
 * descriptor. A node with no parent is renamed after the object's own class.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BoundSpaces
{
	public class BoundSpacesObjectProperties : _GSimpleObjectProperties<Entity>
	{
		internal enum Constants
		{
			AECB_STR_ENTITY = 13745
		}

		public BoundSpacesObjectProperties()
		{
		}

		public BoundSpacesObjectProperties(object obj)
			: base(obj)
		{
			initializeDisplayName(obj);
		}

		public BoundSpacesObjectProperties(object obj, IObjectProperties parent)
			: base(obj, parent)
		{
			initializeDisplayName(obj);
		}

		internal static string getDisplayName(object obj)
		{
			if (obj == null)
			{
				return null;
			}
			// Looks up the class descriptor of the runtime type, not Entity, so the name matches
			// the concrete class.
			ClassDescriptor classDescriptor = PropertyUtilities.loadClassDescriptor(obj.GetType());
			return classDescriptor.LocalName.LocalText;
		}

		private void initializeDisplayName(object obj)
		{
			// Nested nodes keep the default name. Only a node without a parent takes the class
			// name, and a null name leaves the default in place.
			if (base.Parent == null)
			{
				string displayName = getDisplayName(obj);
				if (displayName != null)
				{
					DisplayName = displayName;
				}
			}
		}

		protected override string getLocalString()
		{
			LocalizableString localizableString = new LocalizableString(LocalizableString.CommonResourceDll.BaseResourceDll, (uint)Constants.AECB_STR_ENTITY);
			return localizableString.LocalText;
		}

		protected override void addPropertyDescriptors()
		{
			m_properties.Add(new BoundSpacesDescriptor());
		}
	}
}
