// Stand-in for the second CAD host's Border: not the real host.
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>A Border placed on a sheet: the texts entered for its prompts.</summary>
    public class Border
    {
        private readonly Sheet sheet;
        private readonly Dictionary<TextBox, string> results = new Dictionary<TextBox, string>();

        internal Border(Sheet sheet, BorderDefinition definition)
        {
            this.sheet = sheet;
            Definition = definition;
        }

        public string Name => Definition.Name;

        public BorderDefinition Definition { get; }

        public void Delete()
        {
            if (sheet.Border == this)
                sheet.Border = null;
        }

        public string GetResultText(TextBox TextBox)
        {
            return results.TryGetValue(TextBox, out string text) ? text : string.Empty;
        }

        public void SetPromptResultText(TextBox TextBox, string PromptResult) { results[TextBox] = PromptResult; }

        internal void FillPrompts(string[] entries)
        {
            if (entries == null)
                return;
            int i = 0;
            foreach (TextBox box in Definition.Sketch.TextBoxes)
            {
                if (i >= entries.Length)
                    break;
                if (box.FormattedText.Contains("<Prompt"))
                    results[box] = entries[i++];
            }
        }

        /// <summary>The border's frame: the sheet less a margin of 1 cm.</summary>
        public Box2d RangeBox => new Box2d(new Point2d(1.0, 1.0), new Point2d(sheet.Width - 1.0, sheet.Height - 1.0));
    }
}
