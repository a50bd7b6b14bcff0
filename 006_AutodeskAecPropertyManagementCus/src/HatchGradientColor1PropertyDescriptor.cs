/*
 * Reports the first gradient color of a hatch. It returns null when there is no hatch or the hatch
 * has no gradient colors.
 */
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;
using System;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class HatchGradientColor1PropertyDescriptor : HatchDescriptor
    {
        public HatchGradientColor1PropertyDescriptor()
        {
            Name = "GradientColor1";
            DisplayName = StringResourceManager.GetString("Hatch.GradientColor1");
            Description = DisplayName;
            UnitType = BuiltinType.none;
            // The value is shown with a color picker editor and has no unit type.
            EditorType = System.Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.ColorPicker);
        }

        protected override object getValue(Hatch hatch)
        {
            if(null == hatch)
            {
                return null;
            }

            GradientColor[] colors = hatch.GetGradientColors();
            // An empty gradient color array yields null instead of an index error.
            if (colors.Length > 0)
            {
                // Returns the Color of the first entry at index 0.
                return colors[0].Color;
            }
            else
            {
                return null;
            }
        }
    }
}
