// Stand-in for the host's LineWorkRule (Autodesk.Aec.DatabaseServices): not the real host.
using System;

namespace Autodesk.Aec.DatabaseServices
{
    public class LineWorkRule
    {
        public LineWorkRule() { }
        public Autodesk.AutoCAD.Colors.Color Color { get; set; }
        public short ComponentId { get; set; }
        public string Description { get; set; }
        public int FilterFlags { get; set; }
    }
}
