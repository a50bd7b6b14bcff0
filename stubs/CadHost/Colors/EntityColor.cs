// Stand-in for the host CAD program's EntityColor (a colour as an entity stores it): not the real host.
namespace Autodesk.AutoCAD.Colors
{
    public struct EntityColor
    {
        public EntityColor(ColorMethod colorMethod, short indexOrRgb) { ColorMethod = colorMethod; ColorIndex = indexOrRgb; Red = Green = Blue = 0; }
        public EntityColor(byte red, byte green, byte blue) { ColorMethod = ColorMethod.ByColor; ColorIndex = -1; Red = red; Green = green; Blue = blue; }
        public ColorMethod ColorMethod { get; }
        public short ColorIndex { get; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
    }
}
