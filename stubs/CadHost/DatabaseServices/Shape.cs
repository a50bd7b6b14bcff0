// Stand-in for the host CAD program's Shape: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Shape : Entity
    {
        public Shape() { }

        private string m_name;
        public string Name { get => m_name; set { AssertWriteEnabled(); m_name = value; } }
    }
}
