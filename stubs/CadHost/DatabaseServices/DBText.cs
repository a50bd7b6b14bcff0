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
        private AttachmentPoint m_justify = AttachmentPoint.BottomLeft;
        public AttachmentPoint Justify { get => m_justify; set { AssertWriteEnabled(); m_justify = value; } }
        private ObjectId textStyleId;

        public ObjectId TextStyleId { get => textStyleId; set { AssertWriteEnabled(); textStyleId = value; } }
        public override Point3d PickPoint => m_position;

        /// <summary>A box from the position, one height high and one height a character wide, along the rotation.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                // The host measures the glyphs of the style's font; here the style and Justify
                // play no part.
                var along = new Vector3d(Math.Cos(m_rotation), Math.Sin(m_rotation), 0) * (m_height * (m_textString ?? "").Length);
                var up = new Vector3d(-Math.Sin(m_rotation), Math.Cos(m_rotation), 0) * m_height;
                var box = new Extents3d(m_position, m_position);
                box.AddPoint(m_position + along); box.AddPoint(m_position + up); box.AddPoint(m_position + along + up);
                return box;
            }
        }

        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            // The rotation stays as it is here, while the host also turns the text with a rotating
            // transform.
            var p = m_position.TransformBy(transform);
            m_height *= transform.Transform(new Vector3d(0, 1, 0)).Length;
            m_position = p;
        }
    }
}
