/*
 * Builds the property set for a roof edge segment, holding its eave and radius properties.
 */
using Autodesk.Aec.Arch.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.UserInterface;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   //Roof Segment
   public class RoofSegmentObjectProperties : _GSimpleObjectProperties<RoofSegment>
   {				
      public RoofSegmentObjectProperties()
         : base()
      {
      }

      public RoofSegmentObjectProperties(object obj)
         : base(obj)
      {
      }
      
      public RoofSegmentObjectProperties(object obj, IObjectProperties parent)
         : base(obj, parent)
      {
      }
      
      protected override string getLocalString()
      {
         // If the key is missing from the resources, GetString returns "AecDbRoof.Edge" itself as
         // the title.
         return StringResourceManager.GetString("AecDbRoof.Edge");
      }

      protected override bool useParentName()
      {
         return true;
      }

      protected override void addPropertyDescriptors()
      {
         // EaveDescriptor throws for any non-null object that is not a RoofSegment, which matches
         // this set's RoofSegment type parameter.
         m_properties.Add(new EaveDescriptor());
         m_properties.Add(new RadiusDescriptor());
      }
   }
}
