// Stand-in for the host CAD program's Color: not the real host.
// Drawing text: an index (256 = ByLayer, 0 = ByBlock, 1..255 = colour index) or "r,g,b".
using System.Globalization;

namespace Autodesk.AutoCAD.Colors
{
    public sealed class Color
    {
        public ColorMethod ColorMethod { get; }
        public short ColorIndex { get; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }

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

        public static Color FromEntityColor(EntityColor color)
        {
            if (color.ColorMethod == ColorMethod.ByColor) return FromRgb(color.Red, color.Green, color.Blue);
            return FromColorIndex(color.ColorMethod, color.ColorIndex);
        }

        /// <summary>The colour as RGB: its own for ByColor, the index's for ByAci, white for ByLayer/ByBlock.</summary>
        public System.Drawing.Color ColorValue
        {
            get
            {
                if (IsByColor) return System.Drawing.Color.FromArgb(Red, Green, Blue);
                int rgb = EntityColor.LookUpRgb(IsByAci ? (byte)ColorIndex : (byte)7);
                return System.Drawing.Color.FromArgb((rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
            }
        }

        public override bool Equals(object obj) => obj is Color c && c.ColorMethod == ColorMethod && c.ColorIndex == ColorIndex && c.Red == Red && c.Green == Green && c.Blue == Blue;
        public override int GetHashCode() => ((int)ColorMethod << 24) ^ ColorIndex ^ (Red << 16) ^ (Green << 8) ^ Blue;
        public override string ToString() => IsByLayer ? "BYLAYER" : IsByBlock ? "BYBLOCK" : ToText();
    }
}
