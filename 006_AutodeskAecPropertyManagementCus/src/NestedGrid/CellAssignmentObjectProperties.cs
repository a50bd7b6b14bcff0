/*
 * Describes a nested grid cell assignment through two descriptors, its assignment type and its
 * explicit indices. useParentName returns true, and the local string comes from the
 * NestedGrid.CellAssignment resource key shared with the provider.
 */
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
	public class CellAssignmentObjectProperties : _GSimpleObjectProperties<Autodesk.Aec.DatabaseServices.NestedGridCellAssignment>
	{
		public CellAssignmentObjectProperties()
		{
		}

		public CellAssignmentObjectProperties(object obj)
			: base(obj)
		{
		}

		public CellAssignmentObjectProperties(object obj, IObjectProperties parent)
			: base(obj, parent)
		{
		}

		protected override string getLocalString()
		{
			return StringResourceManager.GetString("NestedGrid.CellAssignment");
		}

		protected override bool useParentName()
		{
			return true;
		}

		protected override void addPropertyDescriptors()
		{
			m_properties.Add(new CellAssignmentTypeDescriptor());
			m_properties.Add(new IndexSpecifierExplicitIndicesDescriptor());
		}
	}
}
