/*
 * Creates DivisionRepeatPropertyProvider instances for NestedGridDivisionRepeat objects, using
 * Disjoint collection behavior and the base validity check.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class DivisionRepeatProviderFactory : _GPropertyProviderFactory<DivisionRepeatPropertyProvider, NestedGridDivisionRepeat>
   {
      public DivisionRepeatProviderFactory() : base(PropertyCollectionBehaviorType.Disjoint)
      {
      }
   }
}
