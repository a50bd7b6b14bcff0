// Stand-in for the host CAD program's MLeader: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class MLeader : Entity
    {
        public MLeader() { }

        private ContentType m_contentType = ContentType.NoneContent;
        private MText m_mText;
        public ContentType ContentType { get => m_contentType; set { AssertWriteEnabled(); m_contentType = value; } }
        public MText MText { get => m_mText; set { AssertWriteEnabled(); m_mText = value; if (value != null) m_contentType = ContentType.MTextContent; } }
        public bool HasContent() => m_contentType != ContentType.NoneContent;
        private ObjectId m_blockContentId;
        public ObjectId BlockContentId { get => m_blockContentId; set { AssertWriteEnabled(); m_blockContentId = value; } }
        private readonly List<List<Point3d>> m_leaderLines = new List<List<Point3d>>();
        private readonly Dictionary<ObjectId, AttributeReference> m_blockAttributes = new Dictionary<ObjectId, AttributeReference>();
        public int LeaderLineCount => m_leaderLines.Count;
        public int VerticesCount(int leaderLineIndex) => m_leaderLines[leaderLineIndex].Count;
        public Point3d GetVertex(int leaderLineIndex, int vertexIndex) => m_leaderLines[leaderLineIndex][vertexIndex];
        /// <summary>The attribute of the block content made from the attribute definition (a new one until set).</summary>
        public AttributeReference GetBlockAttribute(ObjectId attributeDefinitionId) => m_blockAttributes.TryGetValue(attributeDefinitionId, out var a) ? a : new AttributeReference();
        public void SetBlockAttribute(ObjectId attributeDefinitionId, AttributeReference attribute) { AssertWriteEnabled(); m_blockAttributes[attributeDefinitionId] = attribute; }
    }
}
