/*
 * Creates CellOverridePropertyProvider instances for NestedGridCellOverride objects, using
 * Disjoint collection behavior and its own validity check.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class CellOverrideProviderFactory : _GPropertyProviderFactory<CellOverridePropertyProvider, NestedGridCellOverride>
   {
      public CellOverrideProviderFactory() : base(PropertyCollectionBehaviorType.Disjoint)
      {
      }

      /// <summary>
      /// Defers to the two-argument base check, always passing true.
      /// </summary>
      protected override bool isValid(object obj)
      {
         return base.isValid(obj, true);
      }
   }
}
