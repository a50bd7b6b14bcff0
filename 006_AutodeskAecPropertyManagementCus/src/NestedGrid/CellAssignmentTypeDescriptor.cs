/*
 * Reports a cell assignment's type by passing its CellSpecifier to the inherited index-specifier
 * logic; any other object yields null.
 */
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
	public class CellAssignmentTypeDescriptor : IndexSpecifierTypeDescriptor
	{
		public override object getPropertyValue(object obj)
		{
			if (obj is Autodesk.Aec.DatabaseServices.NestedGridCellAssignment)
			{
				Autodesk.Aec.DatabaseServices.NestedGridCellAssignment assignment = obj as Autodesk.Aec.DatabaseServices.NestedGridCellAssignment;
				return base.getPropertyValue(assignment.CellSpecifier);
			}
			return null;
		}
	}
}
