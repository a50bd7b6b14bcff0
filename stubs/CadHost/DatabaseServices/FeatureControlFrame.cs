// Stand-in for the host CAD program's FeatureControlFrame: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class FeatureControlFrame : Entity
    {
        public FeatureControlFrame() { }

        private string m_text;
        public string Text { get => m_text; set { AssertWriteEnabled(); m_text = value; } }
    }
}
