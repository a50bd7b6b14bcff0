/*
 * Describes the properties of a nested grid edge override: a single edge path descriptor built
 * from a class descriptor that is loaded once and kept in a static field. That cached descriptor
 * also supplies the localized name here and in EdgeOverridePropertyProvider.
 */
using Autodesk.Aec.DatabaseServices;
using static Autodesk.Aec.PropertyManagement.PropertyUtilities;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class EdgeOverrideObjectProperties : _GSimpleObjectProperties<NestedGridEdgeOverride>
   {
      static ClassDescriptor s_classDesc;

      public EdgeOverrideObjectProperties()
      {
      }

      public EdgeOverrideObjectProperties(object obj) : base(obj)
      {
      }

      public EdgeOverrideObjectProperties(object obj, IObjectProperties parent) : base(obj, parent)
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
      }

      public static ClassDescriptor CommonClassDescriptor
      {
         get
         {
            // The descriptor loads on first use only, and the result is shared by every instance
            // and by the provider.
            if (s_classDesc == null)
            {
               s_classDesc = PropertyUtilities.loadClassDescriptor(typeof(NestedGridEdgeOverride));
            }
            return s_classDesc;
         }
      }
   }
}
