/*
 * Builds CellAssignmentPropertyProvider instances, merging properties as a union and validating
 * each candidate object with uniqueClassInstance set to true.
 */
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
	public class CellAssignmentProviderFactory : _GPropertyProviderFactory<CellAssignmentPropertyProvider, Autodesk.Aec.DatabaseServices.NestedGridCellAssignment>
	{
		public CellAssignmentProviderFactory()
			: base(PropertyCollectionBehaviorType.Union)
		{
		}

		protected override bool isValid(object obj)
		{
			return isValid(obj, uniqueClassInstance: true);
		}
	}
}
