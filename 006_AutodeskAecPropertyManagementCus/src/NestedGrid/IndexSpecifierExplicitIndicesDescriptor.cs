using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   /// <summary>
   /// Provides an array of integers [1-based index] to show a list of edges or cells
   /// </summary>
   public class IndexSpecifierExplicitIndicesDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
   {
      public IndexSpecifierExplicitIndicesDescriptor()
      {
         Name = "AssignmentIndices";
         DisplayName = StringResourceManager.GetString("NestedGrid.IndexSpecifier");
         Description = DisplayName;
         CompareType = CompareType.Equal;
         UnitType = BuiltinType.NoUnitConversion;
         EditorType = nameof(UserInterfaceEditorType.ObjectIdArrayProgressive);
         ValueProvider = this;
      }

      /// <summary>
      /// Cell assignments use the cell specifier and edge assignments the edge specifier; any other
      /// object gives null.
      /// </summary>
      public virtual object getPropertyValue(object obj)
      {
         if (obj is NestedGridCellAssignment)
         {
            NestedGridCellAssignment assignment = obj as NestedGridCellAssignment;
            return getIndices(assignment.CellSpecifier);
         }
         else if (obj is NestedGridEdgeAssignment)
         {
            NestedGridEdgeAssignment assignment = obj as NestedGridEdgeAssignment;
            return getIndices(assignment.EdgeSpecifier);
         }
         return null;
      }

      /// <summary>
      /// The ObjectIdArrayProgressive editor expects its input to be 1-based, so we need to add 1 
      /// to the value before returning it. 
      /// </summary>
      /// <param name="spec">IndexSpecifier</param>
      /// <returns>1-based array of integers</returns>
      protected object getIndices(IndexSpecifier spec)
      {
         // Only explicit specifiers have indices; boundary-edge and location specifiers, and empty
         // lists, give null.
         if (spec is IndexSpecifierExplicit)
         {
            IndexSpecifierExplicit specifier = spec as IndexSpecifierExplicit;
            int count = specifier.IndexArray.Count;
            if (count > 0)
            {
               IntegerCollection source = specifier.IndexArray;
               IntegerCollection collection = new IntegerCollection();
               for (int i = 0; i < count; i++)
               {
                  // Stored indices are 0-based; for example 0, 2 and 5 are shown as 1, 3 and 6.
                  collection.Add(source[i] + 1);
               }
               return collection;
            }
         }
         return null;
      }
   }
}
