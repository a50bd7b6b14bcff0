// Stand-in for the second CAD host's BorderDefinition: not the real host.
namespace Inventor
{
    /// <summary>A Border definition of a drawing; referenced while a sheet of its drawing shows it.</summary>
    public class BorderDefinition
    {
        private readonly DrawingDocument drawing;

        public BorderDefinition(DrawingDocument drawing, string name)
        {
            this.drawing = drawing;
            Name = name;
        }

        public string Name { get; set; }

        public bool IsDefault { get; set; }

        public DrawingSketch Sketch { get; } = new DrawingSketch();

        public bool IsReferenced
        {
            get
            {
                foreach (Sheet sheet in drawing.Sheets)
                    if (sheet.Border != null && sheet.Border.Definition == this)
                        return true;
                return false;
            }
        }

        public void Delete() { drawing.BorderDefinitions.Remove(this); }

        /// <summary>A copy of this definition, texts included, added to the target drawing.</summary>
        public BorderDefinition CopyTo(_DrawingDocument TargetDocument, bool ReplaceExisting = false)
        {
            var target = (DrawingDocument)TargetDocument;
            if (ReplaceExisting)
                target.BorderDefinitions.RemoveAll(d => d.Name == Name);
            var copy = new BorderDefinition(target, Name) { IsDefault = IsDefault };
            foreach (TextBox box in Sketch.TextBoxes)
                copy.Sketch.TextBoxes.AddFitted(box.FormattedText);
            target.BorderDefinitions.Add(copy);
            return copy;
        }
    }
}
