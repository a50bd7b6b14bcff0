// Stand-in for the host CAD program's colour type converter: not the real host. Text is the drawing text's
// colour form (index or "r,g,b"); a colour of method None is written "None:<index>".
using System;
using System.ComponentModel;
using System.Globalization;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.Windows
{
    public class ColorConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is Color) return value;
            if (value is string s)
            {
                s = s.Trim();
                if (s.StartsWith("None:", StringComparison.Ordinal))
                    return Color.FromColorIndex(ColorMethod.None, short.Parse(s.Substring(5), CultureInfo.InvariantCulture));
                if (string.Equals(s, "BYLAYER", StringComparison.OrdinalIgnoreCase)) return Color.FromColorIndex(ColorMethod.ByLayer, 256);
                if (string.Equals(s, "BYBLOCK", StringComparison.OrdinalIgnoreCase)) return Color.FromColorIndex(ColorMethod.ByBlock, 0);
                return Color.FromText(s);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Color c)
                return c.ColorMethod == ColorMethod.None ? "None:" + c.ColorIndex.ToString(CultureInfo.InvariantCulture) : c.ToString();
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
