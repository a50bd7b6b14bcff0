// Stand-in for the host CAD program's Hatch: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Hatch : Entity
    {
        public Hatch() { }

        private HatchPatternType m_patternType = HatchPatternType.PreDefined;
        private string m_gradientName = "";
        public HatchPatternType PatternType { get => m_patternType; set { AssertWriteEnabled(); m_patternType = value; } }
        public string GradientName { get => m_gradientName; set { AssertWriteEnabled(); m_gradientName = value; } }
        public bool IsGradient => !string.IsNullOrEmpty(m_gradientName);
        public bool IsSolidFill => string.Equals(PatternName, "SOLID", StringComparison.OrdinalIgnoreCase);

        private string m_patternName;
        public string PatternName { get => m_patternName; set { AssertWriteEnabled(); m_patternName = value; } }
    }
}
