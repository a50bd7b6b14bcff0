/*
 * Runs batch drawing recovery for RECOVERALL. The constructor saves SDI, AUDITCTL and ISAVEBAK,
 * forces SDI to 0 and the other two to 1, and turns on recover-all mode; Dispose restores them and
 * turns the mode off. Calls go in this order: construct, OpenAndRecover the host, FindXrefPaths on
 * the open host, RecoverAllXrefs, then Dispose. All results go to xrefPaths_, keyed by file path.
 * A null value marks a drawing that still needs recovery, and any text is an error that makes
 * RecoverAllXrefs skip the entry and that the report later shows.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Internal;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.RecoverAll
{

    internal class RecoverEngine : IDisposable
    {
        /// <summary>
        /// Maps path to status. Null means no problem was found yet; non-null is the message text,
        /// and further messages are added after a newline.
        /// </summary>
        private Dictionary<string, string> xrefPaths_ = null;
        private short sdiMode_ = 0;
        private short auditCtl_ = 0;
        private short iSaveBak_ = 0;
        private string xrefHostPath_;
        private string xrefHostError_;
        private ProgressDialog progressDialog_;
        /// <summary>
        /// Static so the progress dialog's cancel button can set it. RecoverAllXrefs resets it and
        /// checks it once per entry.
        /// </summary>
        public static bool isCancel = false;

        public string XrefHostPath
        {
            get { return xrefHostPath_; }
            set { xrefHostPath_ = value; }
        }
        public string XrefHostError
        {
            get { return xrefHostError_; }
            set { xrefHostError_ = value; }
        }
        public Dictionary<string, string> XrefFullPaths
        {
            get
            {
                return xrefPaths_;
            }
        }
        public ProgressDialog ProgressDialog
        {
            get
            {
                return progressDialog_;
            }
        }
        public RecoverEngine()
        {
            xrefPaths_ = new Dictionary<string, string>();
            // SDI 0 allows several documents to be open at once, which the host plus its xrefs
            // need.
            sdiMode_ = (short)Application.GetSystemVariable("SDI");
            if (sdiMode_ != 0)
                Application.SetSystemVariable("SDI", 0);
            auditCtl_ = (short)Application.GetSystemVariable("AUDITCTL");
            if (auditCtl_ != 1)
                Application.SetSystemVariable("AUDITCTL", 1);
            iSaveBak_ = (short)Application.GetSystemVariable("ISAVEBAK");
            if (iSaveBak_ != 1)
                Application.SetSystemVariable("ISAVEBAK", 1);
            Utils.SetRecoverAllMode(true);
            progressDialog_ = new ProgressDialog();
        }

        public void Dispose()
        {
            try
            {
                // Each variable is written back only if the constructor changed it. An
                // InvalidInput failure while restoring SDI is ignored and leaves SDI at 0; any
                // other failure propagates.
                if (sdiMode_ != 0)
                    Application.SetSystemVariable("SDI", sdiMode_);
            }
            catch (Autodesk.AutoCAD.Runtime.Exception e)
            {
                if (e.ErrorStatus != Autodesk.AutoCAD.Runtime.ErrorStatus.InvalidInput)
                    throw e;
            }
            if (auditCtl_ != 1)
                Application.SetSystemVariable("AUDITCTL", auditCtl_);
            if (iSaveBak_ != 1)
                Application.SetSystemVariable("ISAVEBAK", iSaveBak_);
            Utils.SetRecoverAllMode(false);
            // Closing a modeless form disposes it, so a dialog already closed by cancel is skipped
            // here.
            if (!progressDialog_.IsDisposed)
                progressDialog_.Close();
        }

        /// <summary>
        /// Returns false only when the drawing opened read-only; the document is still returned in
        /// that case. A null document or a caught open failure gives DrawingNotRecoverableError but
        /// still returns true, so callers must check the document for null. Other runtime
        /// exceptions are rethrown after the finally block resets the recover-requested mode.
        /// </summary>
        public bool OpenAndRecover(string Filename, out Document recoveredDocument, out string error)
        {
            bool fOpened = true;
            recoveredDocument = null;
            error = null;
            try
            {
                Utils.SetRecoverRequestedMode(true);
                recoveredDocument = Application.DocumentManager.Open(Filename, false);

                if (recoveredDocument == null)
                {
                    error = LocalResources.DrawingNotRecoverableError;
                }
                else if (recoveredDocument.IsReadOnly == true)
                {
                    error = LocalResources.DrawingReadOnlyError;
                    fOpened = false;
                }
            }
            catch (Autodesk.AutoCAD.Runtime.Exception e)
            {
                if (e.ErrorStatus == Autodesk.AutoCAD.Runtime.ErrorStatus.FileAccessErr)
                    error = LocalResources.DrawingNotRecoverableError;
                else
                    throw e;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                error = LocalResources.DrawingNotRecoverableError;
            }
            finally
            {
                Utils.SetRecoverRequestedMode(false);
            }
            return fOpened;
        }

        public event ResponseDelegate progressEvent;
        public void RecoverAllXrefs()
        {
            int count = 0;
            isCancel = false;
            progressEvent += progressDialog_.UpdateProgress;
            Dictionary<string, string> openXrefs = new Dictionary<string, string>();
            foreach (string xrefFileName in xrefPaths_.Keys)
            {
                Document doc = null;
                string errorMessage = null;
                bool isRecovered = false;
                if (!isCancel)
                {
                    // The counter advances before the skip check, so entries with a prior error
                    // still count. With 4 entries, the third is shown as 3 of 4.
                    progressEvent(++count, xrefPaths_.Count, xrefFileName);
                    // Entries that FindXrefPaths already marked with an error are not opened
                    // again.
                    if (xrefPaths_[xrefFileName] != null)
                    {
                        continue;
                    }
                    isRecovered = OpenAndRecover(xrefFileName, out doc, out errorMessage);
                    if (errorMessage != null)
                    {
                        openXrefs[xrefFileName] = errorMessage;
                    }
                }
                // After a cancel, this entry and every later one are marked canceled, including
                // entries that already had an error.
                if (isCancel)
                    openXrefs[xrefFileName] = LocalResources.CommandCanceledError;
                else if (doc == null)
                    openXrefs[xrefFileName] = LocalResources.DrawingNotRecoverableError;
                else if (isRecovered)
                {
                    // Saves over the xref's own file and closes it only when the save succeeds.
                    if (SaveDocument(doc, doc.Database.Filename))
                        doc.CloseAndDiscard();
                    else
                        openXrefs[xrefFileName] = LocalResources.DrawingSaveError;
                }
            }
            // Messages were collected in openXrefs because changing xrefPaths_ while its Keys are
            // being enumerated would throw. They are merged now, added on a new line when an entry
            // already has text.
            foreach (var path in openXrefs.Keys)
            {
                if (xrefPaths_[path] != null && xrefPaths_[path].Length > 0)
                    xrefPaths_[path] += "\n" + openXrefs[path];
                else
                    xrefPaths_[path] = openXrefs[path];
            }
        }

        internal bool SaveDocument(Document doc, string filename)
        {
            // A missing database or an empty file name counts as a failed save.
            if (doc.Database == null || filename.Length == 0)
                return false;
            try
            {
                // The command runs in application context, so the document must be locked before
                // its database can be written.
                using (doc.LockDocument())
                {
                    doc.Database.SaveAs(filename, true, DwgVersion.Current, null);
                }
            }
            catch (Autodesk.AutoCAD.Runtime.Exception)
            {
                return false;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds one entry per distinct xref path found in the host's xref graph and returns the
        /// table's total size, not just the number of entries added now.
        /// </summary>
        public int FindXrefPaths(Document doc)
        {
            XrefGraph tree = doc.Database.GetHostDwgXrefGraph(false);
            for (int i = 0; i < tree.NumNodes; i++)
            {
                XrefGraphNode node = tree.GetXrefNode(i);
                ObjectId recordId = node.BlockTableRecordId;
                // Nodes without a block table record are skipped.
                if (!recordId.IsNull)
                {
                    Autodesk.AutoCAD.DatabaseServices.TransactionManager tm = doc.Database.TransactionManager;
                    using (Transaction trans = tm.StartTransaction())
                    {
                        try
                        {
                            BlockTableRecord record = (BlockTableRecord)trans.GetObject(recordId, OpenMode.ForRead, false);
                            if (record != null && record.PathName != null && record.PathName.Length > 0)
                            {
                                string status = null;
                                string pathName = record.PathName;

                                switch (record.XrefStatus)
                                {
                                    case XrefStatus.Unresolved:
                                        status = LocalResources.UnexpectedError;
                                        break;
                                    case XrefStatus.FileNotFound:
                                        status = LocalResources.DrawingNotFoundError;
                                        break;
                                    // Only a resolved xref that is writable and has a file name
                                    // keeps a null status and is recovered later. Its key is the
                                    // resolved database file name rather than the stored PathName.
                                    case XrefStatus.Resolved:
                                        Database xrefDb = record.GetXrefDatabase(false);
                                        if (xrefDb != null && xrefDb.Filename != null && xrefDb.Filename.Length > 0)
                                        {
                                            pathName = xrefDb.Filename;
                                            FileInfo xrefFile = new FileInfo(xrefDb.Filename);
                                            if (xrefFile.IsReadOnly == true)
                                                status = LocalResources.DrawingReadOnlyError;
                                        }
                                        else
                                            status = LocalResources.UnexpectedError;
                                        break;
                                    case XrefStatus.Unreferenced:
                                    case XrefStatus.Unloaded:
                                        // Unloaded or unreferenced xrefs are never recovered: an
                                        // existing file is marked read-only or UnexpectedError,
                                        // and a missing one DrawingNotFoundError.
                                        FileInfo file = new FileInfo(record.PathName);
                                        if (file.Exists == true)
                                        {
                                            if (file.IsReadOnly == true)
                                                status = LocalResources.DrawingReadOnlyError;
                                            else
                                                status = LocalResources.UnexpectedError;
                                        }
                                        else
                                            status = LocalResources.DrawingNotFoundError;
                                        break;
                                    default:
                                        status = LocalResources.UnexpectedError;
                                        break;
                                }
                                // When two nodes resolve to the same path, the first status is
                                // kept.
                                if (!xrefPaths_.ContainsKey(pathName))
                                {
                                    xrefPaths_.Add(pathName, status);
                                }
                            }
                        }
                        catch (Autodesk.AutoCAD.Runtime.Exception e)
                        {
                            // NotAnEntity is ignored for this node; other errors propagate. The
                            // transaction is committed in either case.
                            if (e.ErrorStatus != Autodesk.AutoCAD.Runtime.ErrorStatus.NotAnEntity)
                                throw e;
                        }
                        finally { trans.Commit(); }
                    }
                }
            }
            return xrefPaths_.Count;
        }
    }

}
