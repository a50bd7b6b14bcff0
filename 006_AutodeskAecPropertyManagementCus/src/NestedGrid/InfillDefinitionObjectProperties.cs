/*
 * Describes the properties of a nested grid infill definition: its infill type, style name and the
 * X and Y flip settings, registered in that order. The localized name comes from a resource key,
 * and useParentName returns true, as in the edge and division property classes.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
using static Autodesk.Aec.PropertyManagement.PropertyUtilities;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class InfillDefinitionObjectProperties : _GSimpleObjectProperties<NestedGridInfillDefinition>
   {
      public InfillDefinitionObjectProperties()
      {
      }

      public InfillDefinitionObjectProperties(object obj) : base(obj)
      {
      }

      public InfillDefinitionObjectProperties(object obj, IObjectProperties parent) : base(obj, parent)
      {
      }

      protected override string getLocalString()
      {
         return StringResourceManager.GetString("NestedGrid.InfillDefinition");
      }

      protected override bool useParentName()
      {
         return true;
      }

      protected override void addPropertyDescriptors()
      {
         m_properties.Add(new InfillTypeDescriptor());
         m_properties.Add(new InfillStyleNameDescriptor());
         m_properties.Add(new InfillFlipXDescriptor());
         m_properties.Add(new InfillFlipYDescriptor());
      }
   }
}
