// Stand-in for the second CAD host's TitleBlock: not the real host.
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>A TitleBlock placed on a sheet: the texts entered for its prompts.</summary>
    public class TitleBlock
    {
        private readonly Sheet sheet;
        private readonly Dictionary<TextBox, string> results = new Dictionary<TextBox, string>();

        internal TitleBlock(Sheet sheet, TitleBlockDefinition definition, TitleBlockLocationEnum location)
        {
            this.sheet = sheet;
            Definition = definition;
            Location = location;
        }

        public string Name => Definition.Name;

        public TitleBlockDefinition Definition { get; }

        public TitleBlockLocationEnum Location { get; }

        public void Delete()
        {
            if (sheet.TitleBlock == this)
                sheet.TitleBlock = null;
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
    }
}
