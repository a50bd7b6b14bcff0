/*
 * Extends the GridUv property set for GridUvw grids, keeping the inherited title and adding a Z
 * bay-count property after the inherited X and Y ones.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   // GridUvw
   public class GridUvwProperties : GridUvProperties
   {
      public GridUvwProperties() 
         : base()
      {
      }

      public GridUvwProperties(object obj)
         : base(obj)
      {
      }
      
      public GridUvwProperties(object obj, IObjectProperties parent)
         : base(obj, parent)
      {
      }
      
      protected override void addPropertyDescriptors()
      {
         // Add base properties
         base.addPropertyDescriptors();

         // Setup GridUvw properties
         m_properties.Add(new GridUvwBaysZDescriptor());
      }
   }
}
