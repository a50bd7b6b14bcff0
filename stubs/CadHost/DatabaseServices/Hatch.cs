// Stand-in for the host CAD program's Hatch: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Hatch : Entity
    {
        public Hatch() { }

        // In the drawing text a hatch fills the box from MinPoint to MaxPoint (its boundary).
        private Point3d minPoint, maxPoint;
        public Point3d MinPoint { get => minPoint; set { AssertWriteEnabled(); minPoint = value; } }
        public Point3d MaxPoint { get => maxPoint; set { AssertWriteEnabled(); maxPoint = value; } }
        public override Extents3d GeometricExtents => new Extents3d(minPoint, maxPoint);

        private HatchPatternType m_patternType = HatchPatternType.PreDefined;
        private string m_gradientName = "";
        public HatchPatternType PatternType { get => m_patternType; set { AssertWriteEnabled(); m_patternType = value; } }
        public string GradientName { get => m_gradientName; set { AssertWriteEnabled(); m_gradientName = value; } }
        public bool IsGradient => !string.IsNullOrEmpty(m_gradientName);
        public bool IsSolidFill => string.Equals(PatternName, "SOLID", StringComparison.OrdinalIgnoreCase);

        private string m_patternName;
        public string PatternName { get => m_patternName; set { AssertWriteEnabled(); m_patternName = value; } }
        private double m_gradientShift;
        public double GradientShift { get => m_gradientShift; set { AssertWriteEnabled(); m_gradientShift = value; } }
        public GradientColor[] GetGradientColors() => new[] { new GradientColor(Color, 0), new GradientColor(Color, 1) };
        private bool associative;
        private double patternScale = 1;

        public bool Associative { get => associative; set { AssertWriteEnabled(); associative = value; } }
        public double PatternScale { get => patternScale; set { AssertWriteEnabled(); patternScale = value; } }

        private Point2d origin;
        /// <summary>The point the pattern starts from.</summary>
        public Point2d Origin { get => origin; set { AssertWriteEnabled(); origin = value; } }

        private int evaluations;

        /// <summary>Computes the hatch lines again from the boundary (the stand-in counts the evaluations).</summary>
        public void EvaluateHatch(bool underEstimateNumLines) { AssertWriteEnabled(); evaluations++; }
    }
}
