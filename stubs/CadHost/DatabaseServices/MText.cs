// Stand-in for the host CAD program's MText: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class MText : Entity
    {
        public MText() { }

        /// <summary>The contents without formatting codes: \P is a line break, {} and \X...; codes go.</summary>
        public string Text
        {
            get
            {
                if (m_contents == null) return "";
                string s = m_contents.Replace("\\P", "\n");
                s = System.Text.RegularExpressions.Regex.Replace(s, @"\\[A-Za-z][^;\\{}]*;", "");
                return s.Replace("{", "").Replace("}", "");
            }
        }

        private string m_contents;
        public string Contents { get => m_contents; set { AssertWriteEnabled(); m_contents = value; } }
        private Point3d m_location;
        public Point3d Location { get => m_location; set { AssertWriteEnabled(); m_location = value; } }
        private double m_textHeight;
        public double TextHeight { get => m_textHeight; set { AssertWriteEnabled(); m_textHeight = value; } }
    }
}
