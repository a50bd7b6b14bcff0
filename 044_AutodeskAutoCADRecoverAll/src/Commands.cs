/*
 * Runs the RECOVERALL workflow: it may show a warning dialog, asks for a drawing file, recovers
 * and saves that host drawing, and then recovers every xref it references. A RecoverEngine lives
 * for the whole run and holds all shared state. It opens each drawing in recover mode and records
 * one status message per path in XrefFullPaths. The host is opened first, FindXrefPaths then fills
 * the path table from the open host, and RecoverAllXrefs works through that table. ReportLogDialog
 * shows the result even when nothing was found.
 */
using Autodesk.AutoCAD.Runtime;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Windows;
using Autodesk.AutoCAD.DatabaseServices;
using acApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Autodesk.AutoCAD.RecoverAll
{
    public class Commands
    {
        /// <summary>
        /// CommandFlags.Session runs the command in application context, which lets it open and
        /// close documents itself.
        /// </summary>
        [CommandMethod("AcRecoverAll", "RECOVERALL", "RECOVERALL", CommandFlags.Session, "RECOVERALL")]
        public void RecoverAll()
        {
            // The warning dialog appears only in dialog mode. When the editor uses the
            // command-line interface, the command goes straight to the file prompt.
            if (!Application.DocumentManager.MdiActiveDocument.Editor.UseCommandLineInterface)
            {
                int result = 0;
                TaskDialog dialog = TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.RecoverAllWarning, null);
                dialog.Callback = this.RecoverAllTaskDialogCallback;
                // The dialog gets no owner window when HostApplicationServices.Current is null.
                // Otherwise it is parented to the main window.
                if (HostApplicationServices.Current == null)
                    result = dialog.Show(null);
                else
                    result = dialog.Show(Application.MainWindow.Handle);
                // The command goes on only when the dialog returns 1001. Any other result ends it
                // before the engine changes system variables.
                if (result != 1001)
                    return;
            }
            // Disposing the engine restores the system variables it changed and closes the
            // progress dialog. It also runs on the early return when the file prompt is cancelled.
            using (RecoverEngine gRecoverEngine = new RecoverEngine())
            {
                Document recoveredDocument = null;
                bool documentRecovered = false;

                // Prompt to select drawing file
                Editor edtr = Application.DocumentManager.MdiActiveDocument.Editor;
                PromptOpenFileOptions promptOptions = new PromptOpenFileOptions(LocalResources.SelectFile);
                promptOptions.DialogCaption = LocalResources.SelectFile;
                promptOptions.Filter = LocalResources.dwgFilter;
                promptOptions.FilterIndex = 0;

                bool foundValidFilename = false;
                // Re-prompts until the user cancels or picks a file that exists. A status other
                // than OK or Cancel also leads to another prompt.
                while (true)
                {
                    PromptFileNameResult fileresult = edtr.GetFileNameForOpen(promptOptions);
                    if (fileresult.Status == PromptStatus.Cancel)
                        return;
                    if (fileresult.Status == PromptStatus.OK)
                    {
                        FileInfo fileInfo = new FileInfo(fileresult.StringResult);
                        if (fileInfo.Exists)
                        {
                            gRecoverEngine.XrefHostPath = fileresult.StringResult;
                            foundValidFilename = true;
                            // A read-only host is still accepted. The preset HostReadOnlyError is
                            // written into the report after the open step.
                            if (fileInfo.IsReadOnly)
                                gRecoverEngine.XrefHostError = LocalResources.HostReadOnlyError;
                            break;
                        }
                        else
                        {
                            // A missing file gets a warning, and the loop asks again.
                            MessageBox.Show(string.Format(LocalResources.FileNotFound, fileresult.StringResult), LocalResources.SelectFile, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    if (foundValidFilename)
                        break;
                }
                if (gRecoverEngine.XrefHostPath.Length != 0)
                {
                    string error;

                    documentRecovered = gRecoverEngine.OpenAndRecover(gRecoverEngine.XrefHostPath, out recoveredDocument, out error);
                    // If opening raised no error but the host was flagged read-only, that message
                    // goes into the report table. Otherwise XrefHostError takes the open error,
                    // and a null error clears the flag.
                    if (error == null && gRecoverEngine.XrefHostError != null)
                        gRecoverEngine.XrefFullPaths[gRecoverEngine.XrefHostPath] = LocalResources.HostReadOnlyError;
                    else
                        gRecoverEngine.XrefHostError = error;

                    if (recoveredDocument != null)
                    {
                        // Find all xref references
                        int xrefsFound = gRecoverEngine.FindXrefPaths(recoveredDocument);

                        // OpenAndRecover returns false for a document opened read-only, so such a
                        // host is never saved.
                        if (documentRecovered)
                        {
                            // Save the host drawing; overwrite the original
                            if (gRecoverEngine.SaveDocument(recoveredDocument, gRecoverEngine.XrefHostPath) == false)
                            {
                                // An earlier open error stays in the entry and the save error is
                                // added on a new line; with no earlier error, the save error
                                // replaces the entry. XrefHostError then mirrors the entry so the
                                // host stays open below.
                                if (error != null && error.Length > 0)
                                    gRecoverEngine.XrefFullPaths[gRecoverEngine.XrefHostPath] += "\n" + LocalResources.DrawingSaveError;
                                else
                                    gRecoverEngine.XrefFullPaths[gRecoverEngine.XrefHostPath] = LocalResources.DrawingSaveError;
                                gRecoverEngine.XrefHostError = gRecoverEngine.XrefFullPaths[gRecoverEngine.XrefHostPath];
                            }
                        }

                        // The host closes without further changes only when no error was recorded
                        // for it. Its contents were already written by the save above.
                        if (gRecoverEngine.XrefHostError == null)
                        {
                            // close the host document
                            recoveredDocument.CloseAndDiscard();
                        }
                        // xrefsFound is the size of the whole path table, including any host entry
                        // written above.
                        if (xrefsFound > 0)
                        {
                            // recover all found Xrefs
                            gRecoverEngine.RecoverAllXrefs();
                        }
                        // Close the progress dialog box
                        gRecoverEngine.ProgressDialog.Close();
                    }
                    // show the report (even if there were no xrefs)
                    ReportLogDialog reportLog = new ReportLogDialog();
                    if (reportLog != null)
                    {
                        // The report dialog reads its data from the engine, so it must be shown
                        // before the using block disposes it.
                        reportLog.RecoverInformation = gRecoverEngine;
                        acApp.ShowModalDialog(reportLog);
                    }
                }
            }
        }
        /// <summary>
        /// Exposes the same flow as a Lisp function and ignores its arguments.
        /// </summary>
        [LispFunction("RECOVERALL", "RECOVERALL")]
        public void RecoverAllFunc(ResultBuffer args)
        {
            RecoverAll();
        }

        /// <summary>
        /// Button 1002 is enabled only while the verification checkbox is unchecked. The callback
        /// returns false for every notification.
        /// </summary>
        private bool RecoverAllTaskDialogCallback(ActiveTaskDialog taskDialog,
            TaskDialogCallbackArgs args, object mpCallbackData)
        {
            if (args.Notification == TaskDialogNotification.VerificationClicked)
            {
                taskDialog.EnableButton(1002,
                    !args.VerificationFlagChecked);
            }
            return false;
        }
    }
}
