/*
 * Supplies a read-only length property for roof segments whose value is the segment's overhang
 * times the tangent of its slope at parameter 0. The constructor makes the descriptor its own
 * value provider, so value requests reach getPropertyValue, which passes the segment to the static
 * calculateEave.
 */
using System;

using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.Arch.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.UserInterface;
using Autodesk.Aec.Utility;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
   public class EaveDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
   {
      private enum Constants
      {
         //localizable field names
         AECAA_STR_DISPPROPS_ROOF_EAVE = 14807 
      }

      public EaveDescriptor()
      {
         Name = "Eave";

         LocalizableString local = new LocalizableString(LocalizableString.CommonResourceDll.AecAArch,
                                                         (uint)Constants.AECAA_STR_DISPPROPS_ROOF_EAVE);
         DisplayName = local.LocalText;
         Description = local.LocalText;
         CompareType = Autodesk.Aec.PropertyManagement.CompareType.CaseInsensitive;
         UnitType    = BuiltinType.Length; 
         EditorType  = UserInterfaceEditorType.ReadOnlyEdit.ToString();
         ValueProvider = this;
      }

      public virtual object getPropertyValue(object obj)
      {
         RoofSegment edge = obj as RoofSegment;

         if (edge != null)
         {
            return calculateEave(edge);
         }
         else
         {
            // A null object yields null, while a non-null object of any other type is rejected
            // with an ArgumentException.
            if ( obj != null )
               throw new ArgumentException("obj is not a RoofSegment");
         }

         return null;
      }

      static internal double calculateEave(RoofSegment edge)
      {
         double slope = edge.SlopeAt(0);
         double eave = 0;

         // A slope below zero, or within tolerance of vertical where the tangent grows without
         // bound, leaves the result at 0. For example, an overhang of 2 at slope π/4 gives 2 ×
         // tan(π/4) = 2.
         if (slope >= 0 && slope < AngleConstants.HalfPi - EqualityUtility.MediumAngleTolerance)
         {
            eave = edge.Overhang * Math.Tan(slope);
         }

         return eave;
      }
   }
}
