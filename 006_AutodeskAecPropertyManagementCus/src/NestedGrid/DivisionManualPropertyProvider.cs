/*
 * Supplies the property provider for manual nested grid divisions, linked to
 * DivisionManualObjectProperties; both use the same resource key for their localized name, so a
 * change to that key must be made in both places.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class DivisionManualPropertyProvider : _GSimplePropertyProvider<DivisionManualObjectProperties, NestedGridDivisionManual>
   {
      public DivisionManualPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, false, true)
      {
      }

      public DivisionManualPropertyProvider()
      {
      }

      protected override string getLocalString()
      {
         return StringResourceManager.GetString("NestedGrid.DivisionManual");
      }
   }
}
