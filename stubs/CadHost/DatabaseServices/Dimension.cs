// Stand-in for the host CAD program's Dimension: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class Dimension : Entity
    {

        private string m_dimensionText;
        public string DimensionText { get => m_dimensionText; set { AssertWriteEnabled(); m_dimensionText = value; } }
        private double m_measurement;
        public double Measurement { get => m_measurement; set { AssertWriteEnabled(); m_measurement = value; } }
        private double dimscale = 1;
        private int blockVersion;

        public double Dimscale { get => dimscale; set { AssertWriteEnabled(); dimscale = value; } }

        /// <summary>Computes the dimension's drawn block again (the stand-in counts the computations).</summary>
        public void RecomputeDimensionBlock(bool forceUpdate) { AssertWriteEnabled(); blockVersion++; }
    }
}
