// Stand-in for the host CAD program's document-destroyed event arguments: not the real host.
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class DocumentDestroyedEventArgs : EventArgs
    {
        public DocumentDestroyedEventArgs(string fileName) { FileName = fileName; }

        public string FileName { get; }
    }
}
