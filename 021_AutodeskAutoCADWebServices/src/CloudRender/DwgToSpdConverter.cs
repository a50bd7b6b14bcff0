using System;
using System.IO;
using System.Diagnostics;
using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.WebServices.CloudRender.Commands;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Exception = System.Exception;

namespace Autodesk.AutoCAD.WebServices.CloudRender
{
    /// <Summary>
    /// This is a part of the CloudRender Application. 
    /// The operation starts with the execution of the eTransmit command,
    /// which packs the dwg + all its xrefs into a zip file inside a unique temporary folder.
    /// Once the package is created it is extracted and the operation proceeds with the spd conversion
    /// by an external translator.
    /// The callback reports whether the conversion succeeded.
    /// </Summary>    
    class DwgToSpdConverter
    {
        /// <summary>
        /// The flag limits the command handlers to the -ETRANSMIT this object started, and is
        /// cleared on every outcome.
        /// </summary>
        private bool mbEtransmitCommandStarted;
        private string msTempPath;
        private string msUnzipFolder = @"\unzipFiles";
        private string msZipFileName = @"\drawing_transmit.zip";
        private short mOriginalFileDia;
        private string msSpdFilename = @"\output.spd";
        private string msTranlationExeLoc = @"Dwg2Spd.exe";
        private Action<bool> mCallbackTranslationDone;
        private Document mDoc;

        public DwgToSpdConverter(Document doc, Action<bool> callback)
        {
            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }

            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            mCallbackTranslationDone = callback;
            mDoc = doc;
        }

        ///<summary>This is the entry point for the conversion. It assumes that the drawing has already been saved. 
        ///This method will fire the eTransmit command that will zip the dwg and all the xrefs
        ///to a temp folder </summary>
        public bool Convert()
        {
            return CreateEtransmitFile();
        }

        /// <summary>This method hooks up to the CommandEnded and CommandFailed Events, and creates the necessary directories that the package will be created in
        /// and also fires the eTransmit command to do the conversion </summary>
        private bool CreateEtransmitFile()
        {
            // Handlers are attached before the folder is created, so an early return on folder
            // failure leaves them attached with the flag still false.
            mDoc.CommandEnded += DrawingPackageCreated;
            mDoc.CommandCancelled += DrawingPackageCreationCanceled;
            mDoc.CommandFailed += DrawingPackageCreationFailed;

            // The extraction from the zip and the translation steps that follow this step run on a different thread 
            // Access to the file system is given to all the processes by ensuring that the resources are under s seperate folder
            // for that particular call. Create a unique temporary folder based on the time of day to avoid any translation or cleanup issues 

            try
            {
                msTempPath = Path.GetTempPath();
                // Ticks keep folder names distinct between runs, e.g. etransmit followed by a
                // value like 636000000000000000.
                msTempPath += string.Format(@"etransmit{0}", DateTime.Now.Ticks);

                Directory.CreateDirectory(msTempPath);
            }
            catch (Exception)
            {
                // if this fails there is no way the rest of the operation will succeed - unlikely event 
                return false;
            }

            // Turn off the filedia variable. This will prevent an error message if the user invokes the cloud render option when another eTransmit dialog is open    

            mOriginalFileDia = (short)Application.GetSystemVariable("FILEDIA");
            // With FILEDIA at 0 the command takes its arguments from the command line instead of
            // opening a dialog; cleanup restores the saved value.
            Application.SetSystemVariable("FILEDIA", 0);

            // The zip path lies directly in the temp folder, and the trailing newline submits the
            // command.
            string command = "_-etransmit _create \"" + msTempPath + msZipFileName + "\"\n";

            // Set a flag here to indicate that the translate command has been tarted
            mbEtransmitCommandStarted = true;

            // Create the package
            RenderOnlineCommand.MainThreadDispatcher.BeginInvoke((Action)delegate()
            {
                // SendStringToExecute is queued on the main thread dispatcher, so Convert returns
                // true before the package exists.
                mDoc.SendStringToExecute(command, false /*activate*/, false /*wrapUpInactiveDoc*/, true /*echoCommand*/);
            });
            return true;
        }


        /// <summary>This is a callback message that will be invoked if the eTransmit command is cancelled</summary>
        private void DrawingPackageCreationCanceled(object sender, CommandEventArgs e)
        {
            if (mbEtransmitCommandStarted && e.GlobalCommandName.ToUpper() == "-ETRANSMIT")
            {
                PackageCreationCleanup();
                DeleteDirectory();
                mCallbackTranslationDone.Invoke(false);
            }
        }

        /// <summary>This is a callback message that will be invoked if the eTransmit command failed</summary>
        private void DrawingPackageCreationFailed(object sender, CommandEventArgs e)
        {
            if (mbEtransmitCommandStarted && e.GlobalCommandName.ToUpper() == "-ETRANSMIT")
            {
                PackageCreationCleanup();
                DeleteDirectory();
                mCallbackTranslationDone.Invoke(false);
            }
        }

        /// <summary>This method is a callback when the eTransmit command ends. At this point the package (dwg + xrefs are zipped into a zip file)
        /// As a result this method extracts the zip file into a folder and then calls the Spd conversion step.</summary>
        private void DrawingPackageCreated(object sender, CommandEventArgs e)
        {
            if (mbEtransmitCommandStarted && e.GlobalCommandName.ToUpper() == "-ETRANSMIT")
            {
                // Remove the callbacks for this translation and restore the file dia 
                PackageCreationCleanup();
                // Cleanup runs first so FILEDIA is restored and handlers detached even if
                // extraction throws or fails.
                if (ExtractDrawingPackage())
                {
                    DoSpdTranslation();
                }
                else
                {
                    DeleteDirectory();
                    mCallbackTranslationDone.Invoke(false);
                }
            }
        }

        // Removes the callbacks and restores the filedia variable
        private void PackageCreationCleanup()
        {
            mbEtransmitCommandStarted = false;
            Application.SetSystemVariable("FILEDIA", mOriginalFileDia);
            mDoc.CommandEnded -= DrawingPackageCreated;
            mDoc.CommandCancelled -= DrawingPackageCreationCanceled;
            mDoc.CommandFailed -= DrawingPackageCreationFailed;
        }

        // Extract the zip file created at a temporary location into a directory
        private bool ExtractDrawingPackage()
        {
            string zipFile = msTempPath + msZipFileName;
            string destination = msTempPath + msUnzipFolder;

            // Check if the zip file exists
            if (!File.Exists(zipFile))
                return false;

            // The ZipFile class provides a way to control the name of the directory that files are unzipped into.
            try
            {
                // ExtractToDirectory fails if files already exist at the target, which the per-run
                // folder avoids.
                System.IO.Compression.ZipFile.ExtractToDirectory(zipFile, destination);
                return true;
            }
            catch(Exception e)
            {
                Trace.WriteLine(e.Message);
                Trace.WriteLine(e.StackTrace);
                return false;
            }
        }


        // External process to run the dwg to spd conversion 
        private void DoSpdTranslation()
        {
            string spdFilePath = msTempPath + msSpdFilename;

            Process processExecutor = new Process();
            processExecutor.StartInfo.FileName = msTranlationExeLoc;
            processExecutor.StartInfo.CreateNoWindow = true;
            processExecutor.StartInfo.UseShellExecute = false;

            // get file names for input and output
            string sourceFilePath = mDoc.Database.Filename;
            // The substring keeps its leading backslash, so it joins directly onto the unzip
            // folder path.
            string sourceFileName = sourceFilePath.Substring(sourceFilePath.LastIndexOf("\\"));
            // Both paths are quoted so spaces in the temp or drawing names stay within one
            // argument.
            processExecutor.StartInfo.Arguments = "\"" + msTempPath + msUnzipFolder + sourceFileName + "\" \"" + spdFilePath + "\"";
            try
            {
                processExecutor.Exited += new EventHandler(OnTranslationProcessExited);
                // Must be set for Exited to be raised; the handler runs on a thread pool thread,
                // not the AutoCAD main thread.
                processExecutor.EnableRaisingEvents = true;
                processExecutor.Start();
            }
            catch(Exception)
            {
                // The failure path deletes the folder and reports false; on success the folder is
                // kept for the upload.
                DeleteDirectory();
                mCallbackTranslationDone.Invoke(false);
            }
        }


        // Callback function when translation command exits
        private void OnTranslationProcessExited(object sender, EventArgs e)
        {
            bool bSuccess = false;

            try
            {
                // Check if output file spd exists
                FileInfo spdInfo = new FileInfo(SpdFilePath);
                // A missing or empty output file counts as a failed translation.
                if (!File.Exists(SpdFilePath) || 0 == spdInfo.Length)
                {
                    // If output file does not exist or 0-byte file, also delete the directory 
                    try
                    {
                        DeleteDirectory();
                        // The return still goes through finally, so the callback always fires with
                        // false, even if deletion throws.
                        return;
                    }
                    catch (IOException)
                    { 
                        // directory can not be deleted right away because it is still in use
                        // still invoke callback on failure without checking return status.
                        return;
                    }
                }

                bSuccess = true;
            }
            finally
            {
                mCallbackTranslationDone.Invoke(bSuccess);
            }
        }


        // Deletes the temporary directory 
        public void DeleteDirectory()
        {
            if (Directory.Exists(DirectoryPath))
                Directory.Delete(DirectoryPath, true);
        }

        // get the size of dwg file
        public long GetFileSize()
        {
            // Returns 0 when the drawing file does not exist on disk.
            FileInfo file = new FileInfo(mDoc.Database.Filename);
            if (file.Exists)
                return file.Length;

            return 0;
        }

        public String DwgFileName
        {
            get
            {
                string sourceFilePath = mDoc.Database.Filename;
                // Everything after the last backslash; with no backslash the whole path is
                // returned.
                return sourceFilePath.Substring(sourceFilePath.LastIndexOf("\\") + 1);
            }
        }

        public String DwgFilePath
        {
            get
            {
                // Points into the extracted package, where eTransmit is expected to place the
                // drawing under its own name.
                return msTempPath + msUnzipFolder + "\\" + DwgFileName;
            }
        }

        public String SpdFilePath
        {
            get
            {
                return msTempPath + msSpdFilename;
            }
        }

        public String DirectoryPath
        {
            get
            {
                return msTempPath;
            }
        }
    }
}
