// Stand-in for the host's GeoLocationData (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The geographic location of a drawing (kept in model space's extension dictionary).</summary>
    public class GeoLocationData : DBObject
    {
        private Point3d referencePoint;
        public GeoLocationData() { }
        public Point3d ReferencePoint { get => referencePoint; set { AssertWriteEnabled(); referencePoint = value; } }
    }
}
