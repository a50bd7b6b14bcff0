/*
 * Turns the distribution flags of a repeating nested grid division into three read-only display
 * values. CellAdjustmentDescriptor maps one flag to a localized shrink or grow label, and
 * MaintainHalfCellSizeDescriptor returns a boolean for another flag. AdjustmentCellsDescriptor
 * combines up to three flags, plus the division direction, into one localized phrase naming the
 * adjusted cells. DivisionRepeatObjectProperties registers all three in that order, and each
 * descriptor is its own value provider that returns null for any object that is not a repeat
 * division.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
using static Autodesk.Aec.PropertyManagement.PropertyUtilities;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
   /// <summary>
   /// Property Descriptor to show the cell adjustment as a string representation
   /// </summary>
   public class CellAdjustmentDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
   {
      public CellAdjustmentDescriptor()
      {
         Name = "CellAdjustment";
         DisplayName = StringResourceManager.GetString("NestedGrid.DivisionRepeat.CellAdjustment");
         Description = DisplayName;
         CompareType = CompareType.Equal;
         UnitType = BuiltinType.NoUnitConversion;
         EditorType = nameof(UserInterfaceEditorType.EnumPicker);
         ValueProvider = this;
      }

      public virtual object getPropertyValue(object obj)
      {
         if (obj is NestedGridDivisionRepeat)
         {
            NestedGridDivisionRepeat repeat = obj as NestedGridDivisionRepeat;
            DistributionFlags distFlags = repeat.DistributionFlags;
            // Only the shrink bit is tested; when it is clear, Grow is reported, so a flags value
            // of zero reads as Grow.
            if ((distFlags & DistributionFlags.ShrinkCellAdjustment) != 0)
            {
               return StringResourceManager.GetString("NestedGrid.DivisionRepeat.CellAdjustment.Shrink");
            }
            else
            {
               return StringResourceManager.GetString("NestedGrid.DivisionRepeat.CellAdjustment.Grow");
            }
         }
         return null;
      }
   }

   /// <summary>
   /// Reports whether the MaintainHalfCellSize bit is set as a boxed boolean for the check box
   /// editor; objects that are not repeat divisions get null rather than false.
   /// </summary>
   public class MaintainHalfCellSizeDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
   {
      public MaintainHalfCellSizeDescriptor()
      {
         Name = "MaintainHalfCellSize";
         DisplayName = StringResourceManager.GetString("NestedGrid.DivisionRepeat.MaintainAtLeastHalfCellSize");
         Description = DisplayName;
         CompareType = CompareType.Equal;
         UnitType = BuiltinType.NoUnitConversion;
         EditorType = nameof(UserInterfaceEditorType.CheckBox);
         ValueProvider = this;
      }

      public virtual object getPropertyValue(object obj)
      {
         if (obj is NestedGridDivisionRepeat)
         {
            NestedGridDivisionRepeat repeat = obj as NestedGridDivisionRepeat;
            DistributionFlags distFlags = repeat.DistributionFlags;
            return ((distFlags & DistributionFlags.MaintainHalfCellSize) != 0);
         }
         return null;
      }
   }

   /// <summary>
   /// Property Descriptor to show the adjustment cells as a string
   /// </summary>
   public class AdjustmentCellsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
   {
      public AdjustmentCellsDescriptor()
      {
         Name = "AdjustmentCells";
         DisplayName = StringResourceManager.GetString("NestedGrid.DivisionRepeat.AdjustmentCells");
         Description = DisplayName;
         CompareType = CompareType.Equal;
         UnitType = BuiltinType.NoUnitConversion;
         EditorType = nameof(UserInterfaceEditorType.EnumPicker);
         ValueProvider = this;
      }

      public virtual object getPropertyValue(object obj)
      {
         if (obj is NestedGridDivisionRepeat)
         {
            NestedGridDivisionRepeat repeat = obj as NestedGridDivisionRepeat;
            DistributionFlags distFlags = repeat.DistributionFlags;
            // Direction only changes the wording of the first and last labels; the middle label
            // does not depend on it.
            DivisionDirection direction = repeat.DivisionDirection;

            string first = getFirstCell(distFlags, direction);
            string middle = getMiddleCell(distFlags, direction);
            string last = getLastCell(distFlags, direction);

            // The number of non-null labels picks the output: none gives null, one is returned as
            // is, and two or three go into a localized format string.
            int count = 0;
            if (first != null) count++;
            if (middle != null) count++;
            if (last != null) count++;

            switch (count)
            {
               case 0:
                  return null;
               case 1:
                  // Exactly one label is non-null here, so the null-coalescing chain returns it.
                  return first ?? middle ?? last;

               // With two labels the middle one fills whichever end is missing: first and middle
               // give (first, middle), middle and last give (middle, last), and first and last
               // give (first, last).
               case 2:
                  string formatString = StringResourceManager.GetString("NestedGrid.DivisionRepeat.AdjustmentCells.Format2");
                  string firstArg = first ?? middle;      // Use middle if first is null 
                  string secondArg = last ?? middle;      // Use middle if last is null
                  return string.Format(formatString, firstArg, secondArg);

               case 3:
                  // Format3 is filled with arguments 0, 1 and 2 as first, middle and last.
                  formatString = StringResourceManager.GetString("NestedGrid.DivisionRepeat.AdjustmentCells.Format3");
                  return string.Format(formatString, first, middle, last);
            }
         }
         return null;
      }

      /// <summary>
      /// When ShrinkFeatherFirst is set, returns the start label for horizontal divisions and the
      /// bottom label for any other direction; otherwise null.
      /// </summary>
      private string getFirstCell(DistributionFlags flags, DivisionDirection direction)
      {
         if ((flags & DistributionFlags.ShrinkFeatherFirst) != 0)
         {
            if (direction == DivisionDirection.Horizontal)
            {
               return StringResourceManager.GetString("NestedGrid.DivisionRepeat.AdjustmentCells.Start");
            }
            else
            {
               return StringResourceManager.GetString("NestedGrid.DivisionRepeat.AdjustmentCells.Bottom");
            }
         }
         return null;
      }

      /// <summary>
      /// Returns the middle label when ExpandDeadFeatherMiddle is set, otherwise null.
      /// </summary>
      private string getMiddleCell(DistributionFlags flags, DivisionDirection direction)
      {
         if ((flags & DistributionFlags.ExpandDeadFeatherMiddle) != 0)
         {
            return StringResourceManager.GetString("NestedGrid.DivisionRepeat.AdjustmentCells.Middle");
         }
         return null;
      }

      /// <summary>
      /// Mirrors getFirstCell for ShrinkFeatherLast: the end label for horizontal divisions, the
      /// top label for any other direction.
      /// </summary>
      private string getLastCell(DistributionFlags flags, DivisionDirection direction)
      {
         if ((flags & DistributionFlags.ShrinkFeatherLast) != 0)
         {
            if (direction == DivisionDirection.Horizontal)
            {
               return StringResourceManager.GetString("NestedGrid.DivisionRepeat.AdjustmentCells.End");
            }
            else
            {
               return StringResourceManager.GetString("NestedGrid.DivisionRepeat.AdjustmentCells.Top");
            }
         }
         return null;
      }
   }

   public class DivisionRepeatObjectProperties : _GSimpleObjectProperties<NestedGridDivisionRepeat>
   {
      public DivisionRepeatObjectProperties()
      {
      }

      public DivisionRepeatObjectProperties(object obj) : base(obj)
      {
      }

      public DivisionRepeatObjectProperties(object obj, IObjectProperties parent) : base(obj, parent)
      {
      }

      protected override string getLocalString()
      {
         return StringResourceManager.GetString("NestedGrid.DivisionRepeat");
      }

      protected override bool useParentName()
      {
         return true;
      }

      /// <summary>
      /// All three descriptors read the same DistributionFlags value, each testing different bits.
      /// </summary>
      protected override void addPropertyDescriptors()
      {
         m_properties.Add(new CellAdjustmentDescriptor());
         m_properties.Add(new MaintainHalfCellSizeDescriptor());
         m_properties.Add(new AdjustmentCellsDescriptor());
      }
   }
}
