/*
 * Creates CellMergePropertyProvider instances for NestedGridCellMergeData objects, built with the
 * Disjoint collection behavior and the base validity check.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class CellMergeProviderFactory : _GPropertyProviderFactory<CellMergePropertyProvider, NestedGridCellMergeData>
   {
      public CellMergeProviderFactory() : base(PropertyCollectionBehaviorType.Disjoint)
      {
      }
   }
}
