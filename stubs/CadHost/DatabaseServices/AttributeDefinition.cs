// Stand-in for the host CAD program's AttributeDefinition: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Keeps the tag, prompt and multiline-text flag and object as plain fields whose setters only
    /// check write access.
    /// </summary>
    public class AttributeDefinition : DBText
    {
        public AttributeDefinition() { }

        private bool m_isMTextAttributeDefinition;
        private MText m_mTextAttributeDefinition;
        public bool IsMTextAttributeDefinition { get => m_isMTextAttributeDefinition; set { AssertWriteEnabled(); m_isMTextAttributeDefinition = value; } }
        public MText MTextAttributeDefinition { get => m_mTextAttributeDefinition; set { AssertWriteEnabled(); m_mTextAttributeDefinition = value; } }

        private string m_tag;
        public string Tag { get => m_tag; set { AssertWriteEnabled(); m_tag = value; } }
        private string m_prompt;
        public string Prompt { get => m_prompt; set { AssertWriteEnabled(); m_prompt = value; } }
    }
}
