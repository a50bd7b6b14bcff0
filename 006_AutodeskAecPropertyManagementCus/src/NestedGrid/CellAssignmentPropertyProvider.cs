/*
 * Property provider for nested grid cell assignments. It allows multiple objects, handles
 * selection filter changes, and names itself from the same resource key as the object-properties
 * class.
 */
using Autodesk.Aec.PropertyManagement;
using PM = Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
	public class CellAssignmentPropertyProvider : _GSimplePropertyProvider<CellAssignmentObjectProperties, Autodesk.Aec.DatabaseServices.NestedGridCellAssignment>
	{
		public CellAssignmentPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
			: base(obj1, obj2, parentProvider, multiObject: true, handlesSelectionFilterChanges: true)
		{
		}

		public CellAssignmentPropertyProvider()
			: base(multiObject: true)
		{
		}

		protected override string getLocalString()
		{
			return StringResourceManager.GetString("NestedGrid.CellAssignment");
		}
	}
}
