// Stand-in for the host CAD program's EntityColor (a colour packed in one int): not the real host.
// Top byte = ColorMethod; ByColor keeps 0xRRGGBB in the low bytes, ByAci the index in the low 16 bits.
using System;

namespace Autodesk.AutoCAD.Colors
{
    public struct EntityColor
    {
        private readonly int value;

        public EntityColor(int value) { this.value = value; }
        public EntityColor(ColorMethod colorMethod, short indexOrRgb) { value = ((byte)colorMethod << 24) | (ushort)indexOrRgb; }
        public EntityColor(byte red, byte green, byte blue) { value = ((byte)ColorMethod.ByColor << 24) | (red << 16) | (green << 8) | blue; }

        public ColorMethod ColorMethod => (ColorMethod)(byte)(value >> 24);
        public short ColorIndex => (short)(value & 0xFFFF);
        public byte Red => (byte)(value >> 16);
        public byte Green => (byte)(value >> 8);
        public byte Blue => (byte)value;

        /// <summary>The RGB (0xRRGGBB) of a colour index: the nine standard colours, the 24 hues in five
        /// shades each (odd indices paler), and six greys.</summary>
        public static int LookUpRgb(byte colorIndex)
        {
            int i = colorIndex;
            int[] standard = { 0x000000, 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF, 0x808080, 0xC0C0C0 };
            if (i < 10) return standard[i];
            if (i >= 250) { int[] greys = { 0x333333, 0x505050, 0x696969, 0x828282, 0xBEBEBE, 0xFFFFFF }; return greys[i - 250]; }
            double hue = (i / 10 - 1) * 15.0;
            double[] levels = { 1.0, 0.8, 0.6, 0.5, 0.3 };
            double v = levels[(i % 10) / 2];
            double s = (i % 2 == 0) ? 1.0 : 0.5;
            double c = v * s, x = c * (1 - Math.Abs(hue / 60.0 % 2 - 1)), m = v - c;
            double r, g, b;
            if (hue < 60) { r = c; g = x; b = 0; } else if (hue < 120) { r = x; g = c; b = 0; }
            else if (hue < 180) { r = 0; g = c; b = x; } else if (hue < 240) { r = 0; g = x; b = c; }
            else if (hue < 300) { r = x; g = 0; b = c; } else { r = c; g = 0; b = x; }
            return ((int)Math.Round((r + m) * 255) << 16) | ((int)Math.Round((g + m) * 255) << 8) | (int)Math.Round((b + m) * 255);
        }
    }
}
