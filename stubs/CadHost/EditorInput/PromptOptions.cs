// Stand-in for the host CAD program's PromptOptions: not the real host.
// A message "Pick [One/Two]" with global keywords "One Two" pairs local and global names by position.
using System;

namespace Autodesk.AutoCAD.EditorInput
{
    public abstract class PromptOptions
    {
        protected PromptOptions(string message) { Message = message ?? ""; }
        protected PromptOptions(string messageAndKeywords, string globalKeywords) : this("") { SetMessageAndKeywords(messageAndKeywords, globalKeywords); }

        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public bool AppendKeywordsToMessage { get; set; } = true;
        public bool IsReadOnly => false;

        public void SetMessageAndKeywords(string messageAndKeywords, string globalKeywords)
        {
            Message = messageAndKeywords ?? "";
            Keywords.Clear();
            var globals = (globalKeywords ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] locals = null;
            int open = Message.IndexOf('['), close = Message.IndexOf(']');
            if (open >= 0 && close > open) locals = Message.Substring(open + 1, close - open - 1).Split('/');
            for (int i = 0; i < globals.Length; i++)
            {
                // Bracketed names that differ in count from the global ones are dropped and the
                // global names are shown instead; the host throws an error for such a mismatch.
                var local = locals != null && locals.Length == globals.Length ? locals[i].Trim() : globals[i];
                Keywords.Add(globals[i], local, local);
            }
        }

        /// <summary>The text shown at the prompt.</summary>
        internal virtual string Display(string defaultText)
        {
            var text = Message ?? "";
            if (AppendKeywordsToMessage && Keywords.Count > 0 && text.IndexOf('[') < 0)
            {
                var kw = Keywords.GetDisplayString(true);
                if (kw.Length > 0) text = text.TrimEnd(' ', ':') + " " + kw;
            }
            if (defaultText != null && text.IndexOf('<') < 0) text = text.TrimEnd(' ', ':') + " <" + defaultText + ">";
            var trimmed = text.TrimEnd(' ');
            return trimmed.EndsWith(":") || trimmed.EndsWith("?") ? trimmed + " " : trimmed + ": ";
        }
    }
}
