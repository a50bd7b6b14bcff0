// Stand-in for the host CAD program's Color: not the real host.
// Drawing text: an index (256 = ByLayer, 0 = ByBlock, 1..255 = colour index) or "r,g,b".
using System.Globalization;

namespace Autodesk.AutoCAD.Colors
{
    public sealed class Color
    {
        public ColorMethod ColorMethod { get; private set; }
        public short ColorIndex { get; private set; }
        public byte Red { get; private set; }
        public byte Green { get; private set; }
        public byte Blue { get; private set; }

        private Color(ColorMethod method, short index, byte r, byte g, byte b)
        {
            ColorMethod = method; ColorIndex = index; Red = r; Green = g; Blue = b;
        }

        public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex)
        {
            if (colorMethod == ColorMethod.ByLayer || (colorMethod == ColorMethod.ByAci && colorIndex == 256))
                return new Color(ColorMethod.ByLayer, 256, 0, 0, 0);
            if (colorMethod == ColorMethod.ByBlock || (colorMethod == ColorMethod.ByAci && colorIndex == 0))
                return new Color(ColorMethod.ByBlock, 0, 0, 0, 0);
            return new Color(colorMethod, colorIndex, 0, 0, 0);
        }

        public static Color FromRgb(byte red, byte green, byte blue) => new Color(ColorMethod.ByColor, -1, red, green, blue);

        public bool IsByLayer => ColorMethod == ColorMethod.ByLayer;
        public bool IsByBlock => ColorMethod == ColorMethod.ByBlock;
        public bool IsByAci => ColorMethod == ColorMethod.ByAci;
        public bool IsByColor => ColorMethod == ColorMethod.ByColor;

        public string ToText() => ColorMethod == ColorMethod.ByColor
            ? string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", Red, Green, Blue)
            : ColorIndex.ToString(CultureInfo.InvariantCulture);

        public static Color FromText(string s)
        {
            var parts = s.Split(',');
            if (parts.Length == 3)
                return FromRgb(byte.Parse(parts[0], CultureInfo.InvariantCulture), byte.Parse(parts[1], CultureInfo.InvariantCulture), byte.Parse(parts[2], CultureInfo.InvariantCulture));
            return FromColorIndex(ColorMethod.ByAci, short.Parse(s, CultureInfo.InvariantCulture));
        }

        public override bool Equals(object obj) => obj is Color c && c.ColorMethod == ColorMethod && c.ColorIndex == ColorIndex && c.Red == Red && c.Green == Green && c.Blue == Blue;
        public override int GetHashCode() => ((int)ColorMethod << 24) ^ ColorIndex ^ (Red << 16) ^ (Green << 8) ^ Blue;
        public override string ToString() => IsByLayer ? "BYLAYER" : IsByBlock ? "BYBLOCK" : ToText();

        /// <summary>A colour with no method yet (filled in by a host service).</summary>
        public Color() : this(ColorMethod.None, 0, 0, 0, 0) { }

        /// <summary>The colour on screen: its red, green and blue, or the colour of its index (by layer and by
        /// block show as index 7, white).</summary>
        public System.Drawing.Color ColorValue
        {
            get
            {
                if (ColorMethod == ColorMethod.ByColor) return System.Drawing.Color.FromArgb(Red, Green, Blue);
                if (ColorMethod == ColorMethod.None) return System.Drawing.Color.Black;
                return IndexColor(ColorMethod == ColorMethod.ByAci ? ColorIndex : (short)7);
            }
        }

        /// <summary>Makes this colour the given red, green and blue (for host services that fill a colour in).</summary>
        internal void SetRgb(byte red, byte green, byte blue)
        {
            ColorMethod = ColorMethod.ByColor; ColorIndex = -1; Red = red; Green = green; Blue = blue;
        }

        /// <summary>The colour index palette: 1-9 the named colours, 10-249 24 hues of 15 degrees in five shades,
        /// each full and half saturated, 250-255 greys.</summary>
        private static System.Drawing.Color IndexColor(short index)
        {
            switch (index)
            {
                case 1: return System.Drawing.Color.FromArgb(255, 0, 0);
                case 2: return System.Drawing.Color.FromArgb(255, 255, 0);
                case 3: return System.Drawing.Color.FromArgb(0, 255, 0);
                case 4: return System.Drawing.Color.FromArgb(0, 255, 255);
                case 5: return System.Drawing.Color.FromArgb(0, 0, 255);
                case 6: return System.Drawing.Color.FromArgb(255, 0, 255);
                case 7: return System.Drawing.Color.FromArgb(255, 255, 255);
                case 8: return System.Drawing.Color.FromArgb(128, 128, 128);
                case 9: return System.Drawing.Color.FromArgb(192, 192, 192);
            }
            if (index >= 250 && index <= 255) { int g = 51 + (index - 250) * 204 / 5; return System.Drawing.Color.FromArgb(g, g, g); }
            if (index < 10 || index > 249) return System.Drawing.Color.Black;
            double hue = (index / 10 - 1) * 15.0, value = new[] { 1.0, 0.8, 0.6, 0.5, 0.3 }[(index % 10) / 2];
            double saturation = index % 2 == 0 ? 1.0 : 0.5;
            double h = hue / 60.0, x = 1 - System.Math.Abs(h % 2 - 1);
            double[] rgb = h < 1 ? new[] { 1, x, 0 } : h < 2 ? new[] { x, 1, 0 } : h < 3 ? new[] { 0, 1, x } : h < 4 ? new[] { 0, x, 1 } : h < 5 ? new[] { x, 0, 1 } : new[] { 1, 0, x };
            System.Func<double, int> c = v => (int)System.Math.Round(255 * value * (1 - saturation + saturation * v));
            return System.Drawing.Color.FromArgb(c(rgb[0]), c(rgb[1]), c(rgb[2]));
        }
    }
}
