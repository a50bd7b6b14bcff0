/*
 * Supplies the property provider for nested grid cell merge data, paired with
 * CellMergeObjectProperties, and takes its display name from the class descriptor that
 * CellMergeObjectProperties exposes.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class CellMergePropertyProvider : _GSimplePropertyProvider<CellMergeObjectProperties, NestedGridCellMergeData>
   {
      public CellMergePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, false, true)
      {
      }

      public CellMergePropertyProvider()
      {
      }

      protected override string getLocalString()
      {
         // Reading the shared descriptor keeps the provider and its properties class showing the
         // same localized name.
         ClassDescriptor cd = CellMergeObjectProperties.CommonClassDescriptor;
         return cd.LocalName.LocalText;
      }
   }
}
