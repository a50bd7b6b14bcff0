// Stand-in for the host CAD program's DBText (single-line text): not the real host. The text keeps one line:
// line breaks and other control characters become spaces, as the host stores a single-line string.
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DBText : Entity
    {
        private string textString = "";

        public string TextString
        {
            get => textString;
            set { AssertWriteEnabled(); textString = new string((value ?? "").Select(c => char.IsControl(c) ? ' ' : c).ToArray()); }
        }
    }
}
