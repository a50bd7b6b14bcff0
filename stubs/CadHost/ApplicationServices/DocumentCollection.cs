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
        /// <summary>Document events. The stand-in has one document for the session; a drawing opened in its
        /// place (Host.OpenDrawing) raises DocumentDestroyed, DocumentCreated, DocumentActivated and DocumentBecameCurrent.</summary>
        public event DocumentCollectionEventHandler DocumentCreated;
        public event DocumentCollectionEventHandler DocumentActivated;
        public event DocumentCollectionEventHandler DocumentBecameCurrent;
        public event DocumentDestroyedEventHandler DocumentDestroyed;

        internal void RaiseReplaced(string oldFileName, Document created)
        {
            DocumentDestroyed?.Invoke(this, new DocumentDestroyedEventArgs(oldFileName));
            var args = new DocumentCollectionEventArgs(created);
            DocumentCreated?.Invoke(this, args);
            DocumentActivated?.Invoke(this, args);
            DocumentBecameCurrent?.Invoke(this, args);
        }

        public Document GetDocument(Autodesk.AutoCAD.DatabaseServices.Database db) => db == CadHost.Host.Database ? CadHost.Host.Document : null;
    }
}
