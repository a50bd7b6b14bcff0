// Stand-in for the host CAD program's block-editor settings: not the real host. The colours that show how
// far the block editor's geometry is constrained, kept for the session.
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.Internal
{
    public static class AcAeUtilities
    {
        public enum ConstraintType
        {
            UNCONSTRAINED,
            PARTIALLYCONSTRAINED,
            FULLYCONSTRAINED,
            OVERCONSTRAINED,
        }

        private static readonly Dictionary<ConstraintType, Color> colors = new Dictionary<ConstraintType, Color>
        {
            { ConstraintType.UNCONSTRAINED, Color.FromColorIndex(ColorMethod.ByColor, 7) },
            { ConstraintType.PARTIALLYCONSTRAINED, Color.FromColorIndex(ColorMethod.ByColor, 5) },
            { ConstraintType.FULLYCONSTRAINED, Color.FromColorIndex(ColorMethod.ByColor, 6) },
            { ConstraintType.OVERCONSTRAINED, Color.FromColorIndex(ColorMethod.ByColor, 1) },
        };

        public static Color GetBeditConstraintColor(ConstraintType type) => colors[type];

        public static void SetBeditConstraintColor(ConstraintType type, Color color) => colors[type] = color;
    }
}
