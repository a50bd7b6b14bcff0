// Stand-in for the second CAD host's TitleBlockDefinition: not the real host.
namespace Inventor
{
    /// <summary>A TitleBlock definition of a drawing; referenced while a sheet of its drawing shows it.</summary>
    public class TitleBlockDefinition
    {
        private readonly DrawingDocument drawing;

        public TitleBlockDefinition(DrawingDocument drawing, string name)
        {
            this.drawing = drawing;
            Name = name;
        }

        public string Name { get; set; }

        public DrawingSketch Sketch { get; } = new DrawingSketch();

        public bool IsReferenced
        {
            get
            {
                foreach (Sheet sheet in drawing.Sheets)
                    if (sheet.TitleBlock != null && sheet.TitleBlock.Definition == this)
                        return true;
                return false;
            }
        }

        public void Delete() { drawing.TitleBlockDefinitions.Remove(this); }

        /// <summary>A copy of this definition, texts included, added to the target drawing.</summary>
        public TitleBlockDefinition CopyTo(_DrawingDocument TargetDocument, bool ReplaceExisting = false)
        {
            var target = (DrawingDocument)TargetDocument;
            if (ReplaceExisting)
                target.TitleBlockDefinitions.RemoveAll(d => d.Name == Name);
            var copy = new TitleBlockDefinition(target, Name);
            foreach (TextBox box in Sketch.TextBoxes)
                copy.Sketch.TextBoxes.AddFitted(box.FormattedText);
            target.TitleBlockDefinitions.Add(copy);
            return copy;
        }
    }
}
