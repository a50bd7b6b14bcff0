// Stand-in for the host CAD program's DBText: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBText : Entity
    {
        public DBText() { }

        private string m_textString;
        public string TextString { get => m_textString; set { AssertWriteEnabled(); m_textString = new string((value ?? "").Select(c => char.IsControl(c) ? ' ' : c).ToArray()); } }
        private Point3d m_position;
        public Point3d Position { get => m_position; set { AssertWriteEnabled(); m_position = value; } }
        private double m_height;
        public double Height { get => m_height; set { AssertWriteEnabled(); m_height = value; } }
        private double m_rotation;
        public double Rotation { get => m_rotation; set { AssertWriteEnabled(); m_rotation = value; } }
    }
}
