// Stand-in for the host CAD program's colour converter: not the real host. A Color to and from its text
// ("7", "255,0,0", "BYLAYER", "BYBLOCK").
using System;
using System.ComponentModel;
using System.Globalization;

namespace Autodesk.AutoCAD.Colors
{
    public class ColorConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is Color) return value;
            if (value is string s)
            {
                s = s.Trim();
                if (s.Equals("BYLAYER", StringComparison.OrdinalIgnoreCase)) return Color.FromColorIndex(ColorMethod.ByLayer, 256);
                if (s.Equals("BYBLOCK", StringComparison.OrdinalIgnoreCase)) return Color.FromColorIndex(ColorMethod.ByBlock, 0);
                return Color.FromText(s);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Color c) return c.ToString();
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
