// Stand-in for the host CAD program's PromptSelectionOptions: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public delegate void SelectionTextInputEventHandler(object sender, SelectionTextInputEventArgs e);

    public class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; }
        public string MessageForRemoval { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public bool SingleOnly { get; set; }
        public bool SinglePickInSpace { get; set; }
        public bool AllowDuplicates { get; set; }
        public bool RejectObjectsOnLockedLayers { get; set; }
        public bool AllowSubSelections { get; set; }
        public bool ForceSubSelections { get; set; }
        public bool SelectEverythingInAperture { get; set; }
        public bool RejectPaperspaceViewport { get; set; }
        public bool RejectObjectsFromNonCurrentSpace { get; set; }

        public event SelectionTextInputEventHandler KeywordInput;
        public event SelectionTextInputEventHandler UnknownInput;

        /// <summary>Sets the keywords from a display string "[One/Two]" and global names "One Two".</summary>
        public void SetKeywords(string keywords, string globalKeywords)
        {
            Keywords.Clear();
            var globals = (globalKeywords ?? "").Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            var text = (keywords ?? "").Trim().TrimStart('[').TrimEnd(']');
            var locals = text.Split(new[] { '/', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < globals.Length; i++)
            {
                var local = locals.Length == globals.Length ? locals[i] : globals[i];
                Keywords.Add(globals[i], local, local);
            }
        }

        internal bool HasKeywordHandler => KeywordInput != null;
        internal bool HasUnknownHandler => UnknownInput != null;
        internal void RaiseKeyword(SelectionTextInputEventArgs e) => KeywordInput?.Invoke(this, e);
        internal void RaiseUnknown(SelectionTextInputEventArgs e) => UnknownInput?.Invoke(this, e);
    }
}
