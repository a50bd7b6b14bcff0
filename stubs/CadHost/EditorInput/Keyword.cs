// Stand-in for the host CAD program's Keyword: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public class Keyword
    {
        public string GlobalName { get; set; }
        public string LocalName { get; set; }
        public string DisplayName { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool IsReadOnly { get; set; }

        internal Keyword(string globalName, string localName, string displayName)
        {
            GlobalName = globalName;
            LocalName = localName ?? globalName;
            DisplayName = displayName ?? LocalName;
        }
    }
}
