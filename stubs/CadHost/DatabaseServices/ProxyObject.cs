// Stand-in for the host's ProxyObject (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>An object whose class was not loaded: it keeps its original class name.</summary>
    public class ProxyObject : DBObject
    {
        private string originalDxfName;
        public ProxyObject() { }
        public string OriginalDxfName { get => originalDxfName; set { AssertWriteEnabled(); originalDxfName = value; } }
    }
}
