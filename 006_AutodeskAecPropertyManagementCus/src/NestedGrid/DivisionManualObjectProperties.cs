/*
 * Exposes the manual gridlines of a nested grid manual division as one property.
 * GridLineArrayDescriptor reads the division's edge definitions in index order into a
 * ManualGridlineCollection, and DivisionManualObjectProperties registers that descriptor as its
 * only property. The value goes to the progressive object-id array editor.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
using System.Collections.Generic;
using static Autodesk.Aec.PropertyManagement.PropertyUtilities;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   public class ManualGridlineCollection : List<NestedGridDivisionManualEdgeDefinition>
   {
      public ManualGridlineCollection() : base() { }
   }

   public class GridLineArrayDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
   {
      public GridLineArrayDescriptor()
      {
         Name = "GridLines";
         DisplayName = StringResourceManager.GetString("NestedGrid.DivisionManual.Gridlines");
         Description = DisplayName;
         CompareType = CompareType.Equal;
         UnitType = BuiltinType.NoUnitConversion;
         EditorType = nameof(UserInterfaceEditorType.ObjectIdArrayProgressive);
         // The descriptor is its own value provider, so getPropertyValue below supplies the value.
         ValueProvider = this;
      }

      public virtual object getPropertyValue(object obj)
      {
         if (obj is NestedGridDivisionManual)
         {
            NestedGridDivisionManual manual = obj as NestedGridDivisionManual;
            int count = manual.ManualEdgeDefinitionCount;
            // Zero edge definitions give null rather than an empty collection, as does any object
            // that is not a manual division; with 3 definitions the result holds those at indices
            // 0, 1 and 2, in that order.
            if (count > 0)
            {
               ManualGridlineCollection collection = new ManualGridlineCollection();
               for (int i = 0; i < count; i++)
               {
                  collection.Add(manual.ManualEdgeDefinitionAt(i));
               }
               return collection;
            }
         }
         return null;
      }
   }

   public class DivisionManualObjectProperties : _GSimpleObjectProperties<NestedGridDivisionManual>
   {
      public DivisionManualObjectProperties()
      {
      }

      public DivisionManualObjectProperties(object obj) : base(obj)
      {
      }

      public DivisionManualObjectProperties(object obj, IObjectProperties parent) : base(obj, parent)
      {
      }

      protected override string getLocalString()
      {
         return StringResourceManager.GetString("NestedGrid.DivisionManual");
      }

      protected override bool useParentName()
      {
         return true;
      }

      protected override void addPropertyDescriptors()
      {
         m_properties.Add(new GridLineArrayDescriptor());
      }
   }
}
