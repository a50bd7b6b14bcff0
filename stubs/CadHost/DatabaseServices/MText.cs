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
                // Only codes closed by a semicolon are matched, so \L or \O stay in the text here,
                // though AutoCAD's Text removes them.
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
        private double actualWidth, actualHeight, rotation;
        private Vector3d normal = Vector3d.ZAxis;
        private ColumnType columnType = ColumnType.NoColumns;
        private int columnCount = 1;

        public double ActualWidth { get => actualWidth; set { AssertWriteEnabled(); actualWidth = value; } }
        public double ActualHeight { get => actualHeight; set { AssertWriteEnabled(); actualHeight = value; } }
        public double Rotation { get => rotation; set { AssertWriteEnabled(); rotation = value; } }
        public Vector3d Normal { get => normal; set { AssertWriteEnabled(); normal = value; } }
        public ColumnType ColumnType { get => columnType; set { AssertWriteEnabled(); columnType = value; } }
        public int ColumnCount { get => columnCount; set { AssertWriteEnabled(); columnCount = value; } }
        public override Point3d PickPoint => m_location;

        public override Extents3d GeometricExtents
        {
            // The box runs right and down from Location and ignores Attachment and Rotation, which
            // AutoCAD's extents follow.
            get { var e = new Extents3d(m_location, m_location); e.AddPoint(new Point3d(m_location.X + actualWidth, m_location.Y - actualHeight, m_location.Z)); return e; }
        }

        /// <summary>One MText a column, side by side.</summary>
        public void Explode(DBObjectCollection entitySet)
        {
            // Each column becomes an MText here, whereas AutoCAD explodes MText into DBText.
            int n = columnType == ColumnType.NoColumns || columnCount < 1 ? 1 : columnCount;
            for (int i = 0; i < n; i++)
                entitySet.Add(new MText { m_location = new Point3d(m_location.X + i * actualWidth / n, m_location.Y, m_location.Z), m_contents = m_contents, actualWidth = actualWidth / n, actualHeight = actualHeight, rotation = rotation, normal = normal, m_textHeight = m_textHeight });
        }

        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            // Only Location moves here; AutoCAD also transforms the height, rotation and normal.
            m_location = m_location.TransformBy(transform);
        }

        private AttachmentPoint attachment = AttachmentPoint.TopLeft;
        private double width;
        public AttachmentPoint Attachment { get => attachment; set { AssertWriteEnabled(); attachment = value; } }
        /// <summary>The width of the text's frame (0: no wrapping).</summary>
        public double Width { get => width; set { AssertWriteEnabled(); width = value; } }

        private ObjectId textStyleId;

        public ObjectId TextStyleId { get => textStyleId; set { AssertWriteEnabled(); textStyleId = value; } }
    }
}
