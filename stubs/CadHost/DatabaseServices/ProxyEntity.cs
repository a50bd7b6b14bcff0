// Stand-in for the host CAD program's ProxyEntity: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ProxyEntity : Entity
    {
        public ProxyEntity() { }

        private string m_originalDxfName = "";
        public string OriginalDxfName { get => m_originalDxfName; set { AssertWriteEnabled(); m_originalDxfName = value; } }
    }
}
