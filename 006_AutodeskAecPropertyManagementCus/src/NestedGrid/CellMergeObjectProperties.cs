/*
 * Describes nested grid cell merge data through two override path descriptors. Both descriptors
 * share one class descriptor, which is cached on first use and also supplies this node's local
 * name.
 */
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
	public class CellMergeObjectProperties : _GSimpleObjectProperties<Autodesk.Aec.DatabaseServices.NestedGridCellMergeData>
	{
		private static ClassDescriptor s_classDesc;

		public static ClassDescriptor CommonClassDescriptor
		{
			get
			{
				// Loaded once on first read, then the same descriptor is returned to every
				// instance.
				if (s_classDesc == null)
				{
					s_classDesc = PropertyUtilities.loadClassDescriptor(typeof(Autodesk.Aec.DatabaseServices.NestedGridCellMergeData));
				}
				return s_classDesc;
			}
		}

		public CellMergeObjectProperties()
		{
		}

		public CellMergeObjectProperties(object obj)
			: base(obj)
		{
		}

		public CellMergeObjectProperties(object obj, IObjectProperties parent)
			: base(obj, parent)
		{
		}

		protected override string getLocalString()
		{
			return CommonClassDescriptor.LocalName.LocalText;
		}

		protected override bool useParentName()
		{
			return true;
		}

		protected override void addPropertyDescriptors()
		{
			m_properties.Add(new OverridePrimaryPathDescriptor(CommonClassDescriptor));
			m_properties.Add(new OverrideSecondaryPathDescriptor(CommonClassDescriptor));
		}
	}
}
