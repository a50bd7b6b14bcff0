/*
 * Builds the property provider for nested grid edge profile overrides over
 * EdgeProfileOverrideObjectProperties, taking its display name from that class's cached descriptor
 * so both show the same text; it passes false then true to its base.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using static Autodesk.Aec.PropertyManagement.PropertyUtilities;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class EdgeProfileOverridePropertyProvider : _GSimplePropertyProvider<EdgeProfileOverrideObjectProperties, NestedGridEdgeProfileOverride>
   {
      public EdgeProfileOverridePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, false, true)
      {
      }

      public EdgeProfileOverridePropertyProvider()
      {
      }

      protected override string getLocalString()
      {
         ClassDescriptor cd = EdgeProfileOverrideObjectProperties.CommonClassDescriptor;
         return cd.LocalName.LocalText;
      }
   }
}
