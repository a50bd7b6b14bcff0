/*
 * Maps each concrete nested grid division class to a localized type name, under a property whose
 * display name also comes from the resource strings. Six classes are registered: repeat,
 * divide-by, manual, polyline, by base heights and by rise. How a division of any other class is
 * shown is left to the TypePropertyDescriptor base.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
using Autodesk.Aec.Arch.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class DivisionTypeDescriptor : TypePropertyDescriptor
   {
      public DivisionTypeDescriptor() : base(StringResourceManager.GetString("NestedGrid.Division.Type"))
      {
         Add(typeof(NestedGridDivisionRepeat), StringResourceManager.GetString("NestedGrid.Division.Type.Repeat"));
         Add(typeof(NestedGridDivisionDivideBy), StringResourceManager.GetString("NestedGrid.Division.Type.DivideBy"));
         Add(typeof(NestedGridDivisionManual), StringResourceManager.GetString("NestedGrid.Division.Type.Manual"));
         Add(typeof(NestedGridDivisionPolyline), StringResourceManager.GetString("NestedGrid.Division.Type.Polyline"));
         Add(typeof(NestedGridDivisionByBaseHeights), StringResourceManager.GetString("NestedGrid.Division.Type.ByBaseHeights"));
         Add(typeof(NestedGridDivisionByRise), StringResourceManager.GetString("NestedGrid.Division.Type.ByRise"));
      }
   }
}
