// Stand-in for the host CAD program's DBPoint: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBPoint : Entity
    {
        public DBPoint() { }

        private Point3d m_position;
        public Point3d Position { get => m_position; set { AssertWriteEnabled(); m_position = value; } }
    }
}
