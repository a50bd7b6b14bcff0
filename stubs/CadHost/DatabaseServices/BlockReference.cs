// Stand-in for the host CAD program's BlockReference: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class BlockReference : Entity
    {
        public BlockReference() { }

        private readonly AttributeCollection m_attributeCollection = new AttributeCollection();
        public AttributeCollection AttributeCollection => m_attributeCollection;

        private Point3d m_position;
        public Point3d Position { get => m_position; set { AssertWriteEnabled(); m_position = value; } }
        private ObjectId m_blockTableRecord;
        public ObjectId BlockTableRecord { get => m_blockTableRecord; set { AssertWriteEnabled(); m_blockTableRecord = value; } }
        private double m_rotation;
        public double Rotation { get => m_rotation; set { AssertWriteEnabled(); m_rotation = value; } }
        private Scale3d m_scaleFactors = new Scale3d(1);
        public Scale3d ScaleFactors { get => m_scaleFactors; set { AssertWriteEnabled(); m_scaleFactors = value; } }
    }
}
