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

        /// <summary>Opens a drawing text file as another document (the current drawing stays current). Read-only when
        /// asked or when the file is read-only. While recover is requested (Utils.SetRecoverRequestedMode) the drawing
        /// is audited and fixed, and with AUDITCTL=1 the audit log is written beside it as name.adt.</summary>
        public Document Open(string fileName, bool forReadOnly)
        {
            if (!System.IO.File.Exists(fileName)) throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.FileAccessErr, "eFileAccessErr: " + fileName);
            var db = new Autodesk.AutoCAD.DatabaseServices.Database(false, true);
            db.ReadDwgFile(fileName, System.IO.FileShare.Read, true, null);
            var doc = new Document(db, System.IO.Path.GetFileName(fileName));
            doc.IsReadOnly = forReadOnly || new System.IO.FileInfo(fileName).IsReadOnly;
            if (Autodesk.AutoCAD.Internal.Utils.RecoverRequestedMode)
            {
                var log = CadHost.Audit.Run(db, true);
                CadHost.Host.Write(log);
                if (System.Convert.ToInt32(CadHost.Host.GetSystemVariable("AUDITCTL")) == 1)
                    System.IO.File.WriteAllText(System.IO.Path.ChangeExtension(fileName, ".adt"), fileName + "\n" + log);
            }
            return doc;
        }
    }
}
