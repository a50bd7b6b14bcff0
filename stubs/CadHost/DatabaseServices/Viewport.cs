// Stand-in for the host's Viewport (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A viewport of a paper space layout.</summary>
    public class Viewport : Entity
    {
        private bool nonRectClipOn;
        public Viewport() { }
        public bool NonRectClipOn { get => nonRectClipOn; set { AssertWriteEnabled(); nonRectClipOn = value; } }
    }
}
