/*
 * Creates DivisionPropertyProvider instances for NestedGridDivision objects with Disjoint
 * collection behavior.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class DivisionProviderFactory : _GPropertyProviderFactory<DivisionPropertyProvider, NestedGridDivision>
   {
      public DivisionProviderFactory() : base(PropertyCollectionBehaviorType.Disjoint)
      {
      }

      /// <summary>
      /// Routes validation through the base overload with true, as the cell override factory does.
      /// </summary>
      protected override bool isValid(object obj)
      {
         return base.isValid(obj, true);
      }
   }
}
