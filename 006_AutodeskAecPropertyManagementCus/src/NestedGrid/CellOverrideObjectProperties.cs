/*
 * Describes the properties shown for a nested grid cell override: a single cell path descriptor
 * built from a class descriptor that is loaded once and kept in a static field. The same cached
 * descriptor supplies the localized name here and in CellOverridePropertyProvider, so both show
 * identical text.
 */
using Autodesk.Aec.DatabaseServices;
using static Autodesk.Aec.PropertyManagement.PropertyUtilities;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class CellOverrideObjectProperties : _GSimpleObjectProperties<NestedGridCellOverride>
   {
      static ClassDescriptor s_classDesc;

      public CellOverrideObjectProperties()
      {
      }
     
      public CellOverrideObjectProperties(object obj) : base(obj)
      {
      }

      public CellOverrideObjectProperties(object obj, IObjectProperties parent) : base(obj, parent)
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
         m_properties.Add(new CellPathDescriptor(CommonClassDescriptor));
      }

      public static ClassDescriptor CommonClassDescriptor
      {
         get
         {
            // The descriptor loads on first access only; every later call, from any instance or
            // from the provider, returns the cached object.
            if (s_classDesc == null)
            {
               s_classDesc = PropertyUtilities.loadClassDescriptor(typeof(NestedGridCellOverride));
            }
            return s_classDesc;
         }
      }
   }
}
