// Stand-in for the host CAD program's Spline: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Spline : Curve
    {
        public Spline() { }
        private readonly List<Point3d> m_controlPoints = new List<Point3d>();
        private readonly List<double> m_weights = new List<double>();
        private readonly List<Point3d> m_fitPoints = new List<Point3d>();
        public int NumControlPoints => m_controlPoints.Count;
        public Point3d GetControlPointAt(int index) => m_controlPoints[index];
        public double WeightAt(int index) => m_weights[index];
        public int NumFitPoints => m_fitPoints.Count;
        public Point3d GetFitPointAt(int index) => m_fitPoints[index];
        public void InsertControlPointAt(int index, Point3d point, double weight) { AssertWriteEnabled(); m_controlPoints.Insert(index, point); m_weights.Insert(index, weight); }
        public void InsertFitPointAt(int index, Point3d point) { AssertWriteEnabled(); m_fitPoints.Insert(index, point); }
    }
}
