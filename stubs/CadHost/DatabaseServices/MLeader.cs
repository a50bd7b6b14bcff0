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
    }
}
