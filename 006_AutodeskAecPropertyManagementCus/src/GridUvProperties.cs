/*
 * Builds the property set for a GridUv object: a category titled with BaysDescriptor's shared
 * dimensions name, holding the X and Y bay-count properties.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   //GridUv
   public class GridUvProperties : _GSimpleObjectProperties<GridUv>
   {
      public GridUvProperties() 
         :base()
      {
      }

      public GridUvProperties(object obj)
         : base(obj)
      {
      }
      
      public GridUvProperties(object obj, IObjectProperties parent)
         : base(obj, parent)
      {
      }
      
      protected override string getLocalString()
      {
         return BaysDescriptor.DimensionsDisplayName;
      }

      protected override void addPropertyDescriptors()
      {
         // GridUvwProperties calls this first and then appends its own entry, so X and Y stay at
         // the head of the list.
         m_properties.Add(new GridUvBaysXDescriptor());
         m_properties.Add(new GridUvBaysYDescriptor());
      }
   }
}
