// Stand-in for the second CAD host's Sheets: not the real host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>The sheets of a drawing, in order; the first one added becomes active.</summary>
    public class Sheets : IEnumerable
    {
        private readonly DrawingDocument drawing;
        private readonly List<Sheet> items = new List<Sheet>();

        internal Sheets(DrawingDocument drawing) { this.drawing = drawing; }

        /// <summary>Adds a custom size sheet, sizes in database units (cm).</summary>
        public Sheet Add(string name, double width, double height)
        {
            var sheet = new Sheet(drawing) { Name = name };
            sheet.Size = DrawingSheetSizeEnum.kCustomDrawingSheetSize;
            sheet.Width = width;
            sheet.Height = height;
            items.Add(sheet);
            if (drawing.ActiveSheet == null)
                drawing.ActiveSheet = sheet;
            return sheet;
        }

        /// <summary>By name or 1-based index; throws ArgumentException when there is none.</summary>
        public Sheet this[object Index]
        {
            get
            {
                if (Index is int i)
                {
                    if (i < 1 || i > items.Count)
                        throw new ArgumentException("No sheet " + i + ".");
                    return items[i - 1];
                }
                foreach (var sheet in items)
                    if (sheet.Name == (string)Index)
                        return sheet;
                throw new ArgumentException("No sheet " + Index + ".");
            }
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
