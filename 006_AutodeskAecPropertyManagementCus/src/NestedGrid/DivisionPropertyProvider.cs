/*
 * Builds the property provider for nested grid divisions over DivisionObjectProperties, using the
 * same resource key for its name as the properties class.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class DivisionPropertyProvider : _GSimplePropertyProvider<DivisionObjectProperties, NestedGridDivision>
   {
      public DivisionPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, true, true)
      {
      }
      /// <summary>
      /// Passes true to the base, as the full constructor does for its first flag.
      /// </summary>
      public DivisionPropertyProvider() : base(true) { }
      protected override string getLocalString()
      {
         return StringResourceManager.GetString("NestedGrid.Division");
      }
   }
}
