/*
 * Describes the properties of a nested grid edge profile override: the edge path, built from a
 * class descriptor cached in a static field on first use, followed by the profile name. The cached
 * descriptor also supplies the localized name shown here and in
 * EdgeProfileOverridePropertyProvider.
 */
using Autodesk.Aec.DatabaseServices;
using static Autodesk.Aec.PropertyManagement.PropertyUtilities;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class EdgeProfileOverrideObjectProperties : _GSimpleObjectProperties<NestedGridEdgeProfileOverride>
   {
      static ClassDescriptor s_classDesc;

      public EdgeProfileOverrideObjectProperties()
      {
      }
     
      public EdgeProfileOverrideObjectProperties(object obj) : base(obj)
      {
      }

      public EdgeProfileOverrideObjectProperties(object obj, IObjectProperties parent) : base(obj, parent)
      {
      }

      protected override string getLocalString()
      {
         return CommonClassDescriptor.LocalName.LocalText;
      }

      protected override bool useParentName()
      {
         return true;
      }

      protected override void addPropertyDescriptors()
      {
         m_properties.Add(new EdgePathDescriptor(CommonClassDescriptor));
         m_properties.Add(new EdgeProfileNameDescriptor());
      }

      public static ClassDescriptor CommonClassDescriptor
      {
         get
         {
            // The descriptor is loaded once. This cache is separate from the one in
            // EdgeOverrideObjectProperties because it holds the descriptor of a different class.
            if (s_classDesc == null)
            {
               s_classDesc = PropertyUtilities.loadClassDescriptor(typeof(NestedGridEdgeProfileOverride));
            }
            return s_classDesc;
         }
      }
   }
}
