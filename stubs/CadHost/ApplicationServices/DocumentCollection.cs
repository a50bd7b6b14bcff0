// Stand-in for the host CAD program's DocumentCollection: not the real host. The stand-in has one open drawing.
using System.Collections;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public sealed class DocumentCollection : IEnumerable
    {
        internal DocumentCollection() { }

        public Document MdiActiveDocument => CadHost.Host.Document;
        public Document CurrentDocument => CadHost.Host.Document;
        public int Count => 1;
        public bool IsApplicationContext => false;
        public IEnumerator GetEnumerator() { yield return CadHost.Host.Document; }
        public Document GetDocument(Autodesk.AutoCAD.DatabaseServices.Database db) => db == CadHost.Host.Database ? CadHost.Host.Document : null;
    }
}
