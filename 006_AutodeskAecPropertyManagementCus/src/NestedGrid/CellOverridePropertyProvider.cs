/*
 * Builds the property provider for nested grid cell overrides on top of
 * CellOverrideObjectProperties, taking its display name from that class's cached descriptor.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using static Autodesk.Aec.PropertyManagement.PropertyUtilities;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class CellOverridePropertyProvider : _GSimplePropertyProvider<CellOverrideObjectProperties, NestedGridCellOverride>
   {
      public CellOverridePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
         : base(obj1, obj2, parentProvider, true, true)
      {
      }

      /// <summary>
      /// The parameterless form also hands true to the base, matching the first flag of the full
      /// constructor.
      /// </summary>
      public CellOverridePropertyProvider()
           : base(true)
      {
      }

      protected override string getLocalString()
      {
         ClassDescriptor cd = CellOverrideObjectProperties.CommonClassDescriptor;
         return cd.LocalName.LocalText;
      }
   }
}
