// Stand-in for the host's GradientColor (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct GradientColor
    {
        public GradientColor(Autodesk.AutoCAD.Colors.Color color, float value) { Color = color; Value = value; }
        public Autodesk.AutoCAD.Colors.Color Color { get; }
        public float Value { get; }
    }
}
