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
    }
}
