// Stand-in for the host's Cell (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A cell of a table: its text.</summary>
    public class Cell
    {
        public string TextString { get; set; } = "";
        public object Value { get; set; }
        public override bool Equals(object obj) => obj is Cell c && c.TextString == TextString && Equals(c.Value, Value);
        public override int GetHashCode() => TextString.GetHashCode();
        public CellBorders Borders { get; } = new CellBorders();
        public List<CellContent> Contents { get; } = new List<CellContent>();
        public ObjectId DataLink { get; set; }
        public double? TextHeight { get; set; }
        public ObjectId? TextStyleId { get; set; }
    }
}
