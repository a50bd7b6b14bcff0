/*
 * Creates DivisionManualPropertyProvider instances for NestedGridDivisionManual objects,
 * constructed with the Disjoint collection behavior and the base validity check.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class DivisionManualProviderFactory : _GPropertyProviderFactory<DivisionManualPropertyProvider, NestedGridDivisionManual>
   {
      public DivisionManualProviderFactory() : base(PropertyCollectionBehaviorType.Disjoint)
      {
      }
   }
}
