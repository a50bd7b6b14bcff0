/*
 * Describes the properties of a nested grid division: a single type descriptor that names which
 * concrete division kind the object is. The localized name comes from the same resource key that
 * DivisionPropertyProvider uses.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
using static Autodesk.Aec.PropertyManagement.PropertyUtilities;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class DivisionObjectProperties : _GSimpleObjectProperties<NestedGridDivision>
   {
      public DivisionObjectProperties()
      {
      }

      public DivisionObjectProperties(object obj) : base(obj)
      {
      }

      public DivisionObjectProperties(object obj, IObjectProperties parent) : base(obj, parent)
      {
      }

      protected override string getLocalString()
      {
         return StringResourceManager.GetString("NestedGrid.Division");
      }

      protected override bool useParentName()
      {
         return true;
      }

      protected override void addPropertyDescriptors()
      {
         // DivisionTypeDescriptor registers the six division classes it can name.
         m_properties.Add(new DivisionTypeDescriptor());
      }
   }
}
