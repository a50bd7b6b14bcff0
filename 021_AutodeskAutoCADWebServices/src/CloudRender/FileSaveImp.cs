using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.WebServices.CloudRender
{
    ///<Summary> 
    /// This takes care of saving the current file so that it can be uploaded.
    ///</Summary>
    /// 
    class FileSaveImp
    {
        private bool mbQsaveCommandStarted;
        private Action<bool> mCallbackFileSaved;
        private Document mDoc;

        /// <summary>
        /// Both arguments are required; the callback receives true only when the drawing on disk
        /// matches the editor state.
        /// </summary>
        public FileSaveImp(Document doc, Action<bool> callback)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }

            mCallbackFileSaved = callback;
            mDoc = doc;
        }

        /// <summary> This method is part of the RenderOnline command. This is similar to an autocad save.
        /// This method issues a qsave and hooks upto the CommandEnded and Command Cancel events
        ///</summary>
        ///
        public bool SaveFile()
        {
            if (IsDwgNotSaved())
            {
                if (MessageBox.Show(LocalResources.PromptSaveFile, LocalResources.SaveDrawing_Title,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                        DialogResult.OK)
                {
                    // Set a flag here to indicated the QSAVE command is invoked
                    mbQsaveCommandStarted = true;
                    // Handlers are attached before QSAVE is queued so its end, cancel or failure
                    // cannot be missed; each handler detaches all three.
                    mDoc.CommandEnded += DrawingFileSaved;
                    mDoc.CommandCancelled += SaveFileCancelled;
                    mDoc.CommandFailed += SaveFileFailed; ;

					// Use SendStringToExecute instead of Sendcommand since it has a valid return/enter character
					mDoc.SendStringToExecute("_qsave\n", false /*activate*/, false /*wrapUpInactiveDoc*/, false /*echoCommand*/);
                    // True only means the save was started; the outcome arrives later through the
                    // callback.
                    return true;
                }
                else
                {
                    // the user chose not to save
                    return false;
                }
            }
            else
            {
                // Nothing to save, so the callback fires synchronously before SaveFile returns.
                mCallbackFileSaved(true);
                return true;
            }
        }

        /// <summary> Returns true if the drawing has unsaved changes or is a template file </summary> 
        private bool IsDwgNotSaved()
        {
            // DBMOD variable has to be 0 and the file must not be a template
            short iDatabaseModified = (short)(Application.GetSystemVariable("DBMOD"));
            string originalDwg = mDoc.Database.Filename;
            // A template file counts as unsaved even with DBMOD at 0, so QSAVE is forced to write
            // a drawing file.
            return (((iDatabaseModified != 0) || (originalDwg).EndsWith(".dwt")));
        }

        // handle the case of the user cancelled the command line 
        private void SaveFileCancelled(object sender, CommandEventArgs e)
        {
            // Other commands end or cancel while the handlers are attached, so only QSAVE started
            // by this object is acted on.
            if (mbQsaveCommandStarted && e.GlobalCommandName.ToUpper() == "QSAVE")
            {
                SaveFileCleanUp();
                mCallbackFileSaved(false);
            }
        }

        // handle save file failures 
        private void SaveFileFailed(object sender, CommandEventArgs e)
        {
            if (mbQsaveCommandStarted && e.GlobalCommandName.ToUpper() == "QSAVE")
            {
                SaveFileCleanUp();
                mCallbackFileSaved(false);
            }
        }

        // cleanup the save file events 
        private void SaveFileCleanUp()
        {
            mbQsaveCommandStarted = false;
            mDoc.CommandEnded -= DrawingFileSaved;
            mDoc.CommandCancelled -= SaveFileCancelled;
            mDoc.CommandFailed -= SaveFileFailed;
        }

        // called when the qsave command ends
        private void DrawingFileSaved(object sender, CommandEventArgs e)
        {
            if (mbQsaveCommandStarted && e.GlobalCommandName.ToUpper() == "QSAVE")
            {
                // Handlers are removed before the callback so a command started from the callback
                // is not taken for this save.
                SaveFileCleanUp();

                // callback if file is safe or not after save
                string originalDwg = mDoc.Database.Filename;
                // QSAVE can end without a file on disk, or the drawing can still be modified, and
                // both are reported as a failed save.
                if (!File.Exists(originalDwg) || IsDwgNotSaved()) // either getting out of save to an unnamed drawing or further edits on the drawing
                {
                    mCallbackFileSaved(false);
                }
                else
                    mCallbackFileSaved(true);
            }
            return;
        }
    }
}
