// Stand-in for the host CAD program's JigPromptOptions: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public abstract class JigPromptOptions
    {
        public string Message { get; set; } = "";
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public UserInputControls UserInputControls { get; set; }
        public CursorType Cursor { get; set; }

        public void SetMessageAndKeywords(string messageAndKeywords, string globalKeywords)
        {
            var tmp = new PromptKeywordOptions(messageAndKeywords, globalKeywords);
            Message = tmp.Message;
            Keywords.Clear();
            foreach (Keyword k in tmp.Keywords) Keywords.Add(k.GlobalName, k.LocalName, k.DisplayName);
        }
    }
}
