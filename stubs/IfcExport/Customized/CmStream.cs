// Stand-in for the host IFC export module's CmStream (geometry from the drawing's graphics stream and the
// solid modeler): not the real host. A body becomes the framework block that bounds it, and back.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Body = Autodesk.Aec.Modeler.Body;

namespace Autodesk.Aec.Ifc.Customized
{
    public static class CmStream
    {
        /// <summary>The block bounding the body's corners (null for an empty body).</summary>
        public static FwGeometry CreateFwGeometryFromAModelerBody(Body body)
        {
            if (body == null || body.IsNull) return null;
            var v = body.Vertices;
            double x0 = v.Min(p => p.X), y0 = v.Min(p => p.Y), z0 = v.Min(p => p.Z);
            double dx = v.Max(p => p.X) - x0, dy = v.Max(p => p.Y) - y0, dz = v.Max(p => p.Z) - z0;
            var coord = new FwCoordinate(new FwPoint(x0, y0, z0), new FwVector(1, 0, 0), new FwVector(0, 1, 0), new FwVector(0, 0, 1));
            return new FwBlock(dx, dy, dz, coord);
        }

        /// <summary>The body of a framework block (other geometry gives an empty body).</summary>
        public static Body CreateAModelerBodyFromFwGeometry(FwGeometry geometry)
        {
            if (!(geometry is FwBlock block)) return new Body();
            var o = block.Position.Location;
            return Body.Box(new Point3d(o.X, o.Y, o.Z), new Point3d(o.X + block.XLength, o.Y + block.YLength, o.Z + block.ZLength));
        }

        /// <summary>The drawing's graphics stream of the object; the stand-in has none, so the list is empty.</summary>
        public static IList<FwGeometry> GetBody(ObjectId id, ObjectId dispRepSetId, FwCoordinate coordRef) => new List<FwGeometry>();
    }
}
