// Stand-in for the host CAD program's AttributeReference: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class AttributeReference : DBText
    {
        public AttributeReference() { }

        private bool m_isMTextAttribute;
        private MText m_mTextAttribute;
        public bool IsMTextAttribute { get => m_isMTextAttribute; set { AssertWriteEnabled(); m_isMTextAttribute = value; } }
        public MText MTextAttribute { get => m_mTextAttribute; set { AssertWriteEnabled(); m_mTextAttribute = value; } }

        private string m_tag;
        public string Tag { get => m_tag; set { AssertWriteEnabled(); m_tag = (value ?? "").ToUpperInvariant(); } }
    }
}
