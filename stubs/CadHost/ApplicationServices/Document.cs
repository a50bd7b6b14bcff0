// Stand-in for the host CAD program's Document: not the real host. One open drawing and its editor.
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public sealed class Document
    {
        internal Document(Database database, string name)
        {
            Database = database;
            Name = name;
            Editor = new Editor(this);
        }

        public Database Database { get; }
        public Editor Editor { get; }
        public string Name { get; internal set; }
        public bool IsReadOnly { get; internal set; }
        public bool IsActive => CadHost.Host.Document == this;
        public Hashtable UserData { get; } = new Hashtable();
        public TransactionManager TransactionManager => Database.TransactionManager;

        public DocumentLock LockDocument() => new DocumentLock(this);
        public DocumentLock LockDocument(DocumentLockMode lockMode, string globalCommandName, string localCommandName, bool promptIfFails) => new DocumentLock(this);

        /// <summary>Queues the text as typed input: each line (or the text up to a trailing newline/space) is read
        /// after the input already queued.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
            => CadHost.Host.Queue(command);

        /// <summary>Closes a drawing that DocumentCollection.Open opened, without saving it.</summary>
        public void CloseAndDiscard()
        {
            if (IsActive) throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.NotApplicable, "the stand-in keeps its current drawing open");
            Database.Dispose();
        }
        /// <summary>The document's graphics-system manager (no display here).</summary>
        public Autodesk.AutoCAD.GraphicsSystem.Manager GraphicsManager { get; } = new Autodesk.AutoCAD.GraphicsSystem.Manager();
    }
}
