/*
 * Reports the number of bays along Z for a GridUvw grid, and null for any other object.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   // GridUvw
   public class GridUvwBaysZDescriptor : BaysDescriptor
   {
      public GridUvwBaysZDescriptor()
         : base("NumberBaysZ", StringResourceManager.GetString("Grid.NumberBaysZ"))
      {
      }

      public override object getPropertyValue(object obj)
      {
         if (obj is GridUvw)
         {
            GridUvw gridUvw = obj as GridUvw;
            // Bays are counted as the gaps between consecutive W parameters, so four parameters
            // give three bays.
            return gridUvw.WParameters.Count - 1;
         }
         return null;
      }
   }
}
