/*
 * Supplies the property provider for repeating nested grid divisions, linked to
 * DivisionRepeatObjectProperties and named by the same resource key; it passes false then true to
 * the base constructor, as the manual division provider does.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class DivisionRepeatPropertyProvider : _GSimplePropertyProvider<DivisionRepeatObjectProperties, NestedGridDivisionRepeat>
   {
      public DivisionRepeatPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, false, true)
      {
      }

      public DivisionRepeatPropertyProvider()
      {
      }

      protected override string getLocalString()
      {
         return StringResourceManager.GetString("NestedGrid.DivisionRepeat");
      }
   }
}
