/*
 * Builds the property provider for nested grid edge overrides over EdgeOverrideObjectProperties,
 * reading its display name from that class's cached descriptor so the two names cannot diverge; it
 * passes false then true to its base.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using static Autodesk.Aec.PropertyManagement.PropertyUtilities;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class EdgeOverridePropertyProvider : _GSimplePropertyProvider<EdgeOverrideObjectProperties, NestedGridEdgeOverride>
   {
      public EdgeOverridePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, false, true)
      {
      }

      public EdgeOverridePropertyProvider()
      {
      }

      protected override string getLocalString()
      {
         ClassDescriptor cd = EdgeOverrideObjectProperties.CommonClassDescriptor;
         return cd.LocalName.LocalText;
      }
   }
}
