/*
 * Implements the RENDERONLINE command. It asks for the views to render and whether to send mail,
 * builds a RenderJob and registers it with RenderJobManager. It then chains three steps: saving
 * the drawing, converting it, and uploading and rendering it. Each step starts from the success
 * callback of the step before. Every failure is reported to the manager through Fail, and the
 * converter's directory is deleted once the render step ends.
 */
using System;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.WebServices.CloudRender.Data;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.WebServices.CloudRender.Commands
{
    /// <summary>
    /// RENDERONLINE: renders views of the drawing on the rendering service. The drawing is saved
    /// (FileSaveImp), packed and converted (DwgToSpdConverter), uploaded and rendered (RenderOnline);
    /// each step starts from the callback of the one before, and RenderJobManager follows the job.
    /// </summary>
    public class RenderOnlineCommand
    {
        /// <summary>
        /// One dispatcher instance shared by every caller of MainThreadDispatcher.
        /// </summary>
        private static readonly CommandThreadDispatcher mMainThreadDispatcher = new CommandThreadDispatcher();

        public static CommandThreadDispatcher MainThreadDispatcher
        {
            get { return mMainThreadDispatcher; }
        }

        [CommandMethod("RENDERONLINE")]
        public void RenderOnline()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            // AllowSpaces lets view names that contain spaces be typed; Enter alone returns OK
            // with empty text.
            var viewsPrompt = new PromptStringOptions("\nViews to render, separated by commas <Current>: ") { AllowSpaces = true };
            PromptResult views = ed.GetString(viewsPrompt);
            // A cancelled prompt stops before any job exists.
            if (views.Status != PromptStatus.OK)
            {
                return;
            }
            // AllowNone makes plain Enter return None, which is accepted below; only the exact
            // result "Yes" turns mail on.
            var emailPrompt = new PromptKeywordOptions("\nMail me when the rendering is done? [Yes/No]", "Yes No") { AllowNone = true };
            emailPrompt.Keywords.Default = "No";
            PromptResult email = ed.GetKeywords(emailPrompt);
            if (email.Status != PromptStatus.OK && email.Status != PromptStatus.None)
            {
                return;
            }

            var setting = new RenderSetting { NotifyByEmail = email.StringResult == "Yes" };
            // Splits, trims and drops empty parts, e.g. "Front, ,Top" gives Front and Top.
            setting.Views.AddRange(views.StringResult.Split(',').Select(v => v.Trim()).Where(v => v.Length > 0));
            if (setting.Views.Count == 0)
            {
                // Empty input falls back to the prompt's default, Current.
                setting.Views.Add("Current");
            }

            var job = new RenderJob(doc.Name, setting);
            var manager = RenderJobManager.Current;
            // The job is registered before saving so that every later failure has a job to mark.
            manager.Add(job);

            var saver = new FileSaveImp(doc, saved =>
            {
                if (!saved)
                {
                    manager.Fail(job, "The drawing was not saved.", false);
                    return;
                }
                Convert(doc, job);
            });
            // A false return from SaveFile also fails the job with the same message as the
            // callback.
            if (!saver.SaveFile())
            {
                manager.Fail(job, "The drawing was not saved.", false);
            }
        }

        private static void Convert(Document doc, RenderJob job)
        {
            var manager = RenderJobManager.Current;
            manager.SetStatus(job, RenderJobStatus.Converting);
            // Declared before assignment so the callback can refer to the converter it belongs to.
            DwgToSpdConverter converter = null;
            converter = new DwgToSpdConverter(doc, converted =>
            {
                if (!converted)
                {
                    manager.Fail(job, "The drawing could not be converted.", true);
                    return;
                }
                Render(job, converter);
            });
            if (!converter.Convert())
            {
                manager.Fail(job, "The drawing could not be packed.", true);
            }
        }

        private static void Write(string message)
        {
            // Writes to whichever document is active at the time, which need not be the one being
            // rendered.
            Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(message);
        }

        private static void Render(RenderJob job, DwgToSpdConverter converter)
        {
            var manager = RenderJobManager.Current;
            try
            {
                // The converter's file paths are copied onto the job before uploading.
                job.DwgFileName = converter.DwgFileName;
                job.SpdLocalFilePath = converter.SpdFilePath;
                manager.SetStatus(job, RenderJobStatus.Uploading);
                var renderOnline = new RenderOnline(job);
                renderOnline.UploadFile();
                var renderings = renderOnline.RenderImage();
                // A null result means the service refused the job, as the message passed to Fail
                // states.
                if (renderings == null)
                {
                    manager.Fail(job, "The rendering service refused the job.", true);
                    return;
                }
                manager.Track(job, renderings);
                Write(string.Format("\nRendering {0} view(s) of {1} online.\n", renderings.Length, job.DwgFileName));
            }
            catch (System.Exception e)
            {
                manager.Fail(job, e.Message, true);
                Write("\nThe drawing could not be rendered online: " + e.Message + "\n");
            }
            finally
            {
                // Runs on success, refusal and exception alike, including the early return for a
                // refused job.
                converter.DeleteDirectory();
            }
        }
    }
}
