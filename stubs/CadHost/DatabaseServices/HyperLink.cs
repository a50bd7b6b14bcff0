// Stand-in for the host's HyperLink (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A link of an entity: name (the address), description, sub-location.</summary>
    public class HyperLink
    {
        public HyperLink() { }
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public string SubLocation { get; set; } = "";
        public string DisplayString => string.IsNullOrEmpty(Description) ? Name : Description;
    }
}
