// Stand-in for the host's internal editor extensions: not the real host.
using System.Windows.Forms;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.Internal
{
    public static class EditorExtension
    {
        public static EditorUserInteraction StartUserInteraction(Editor editor, Control modalWindow) => new EditorUserInteraction(modalWindow);
    }
}
