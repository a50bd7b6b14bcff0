// Stand-in for the host CAD program's Leader: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Leader : Curve
    {
        public Leader() { }
        private double dimscale = 1;

        public double Dimscale { get => dimscale; set { AssertWriteEnabled(); dimscale = value; } }

        /// <summary>Brings the leader up to date with its annotation; the stand-in's leader has no annotation to follow.</summary>
        public void EvaluateLeader() { AssertWriteEnabled(); }
    }
}
