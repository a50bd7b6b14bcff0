/*
 * Tests FileSaveImp on a drawing marked modified through DBMOD. SaveFile asks through a modal box
 * and returns false when it is cancelled. When the box is accepted it returns true, but it reports
 * the save through its callback only after the host runs a command. A second test runs
 * RENDERONLINE and cancels the save prompt at the command line.
 */
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.WebServices.CloudRender;
using CadHost;
using Xunit;

namespace Tests.P021
{
    public class FileSaveTests
    {
        /// <summary>Answers the question box that FileSaveImp shows (it is modal: a timer of its loop closes it).</summary>
        static bool SaveAnswering(FileSaveImp saver, DialogResult answer)
        {
            // The first tick that finds a modal form stops the timer, so only one box is answered.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.Modal) { timer.Stop(); form.DialogResult = answer; return; }
                };
                timer.Start();
                // Returns SaveFile's own result, and disposing the timer stops it even when no box
                // appeared.
                return saver.SaveFile();
            }
        }

        [Fact]
        public void AModifiedDrawingIsSavedWithQsaveAfterAskingAndReportedWhenTheCommandEnds()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "10 Line StartPoint=0,0,0 EndPoint=10,0,0\n");
            Host.Reset();
            Host.OpenDocument(path, false);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable("DBMOD", (short)1);
            bool? saved = null;

            Assert.False(SaveAnswering(new FileSaveImp(Host.Document, ok => saved = ok), DialogResult.Cancel));
            Assert.Null(saved);

            // The file is emptied so that the "10 Line" text found later can only have come from
            // the save.
            File.WriteAllText(path, "");
            Assert.True(SaveAnswering(new FileSaveImp(Host.Document, ok => saved = ok), DialogResult.OK));
            Assert.Null(saved);
            // An empty command ends a command cycle, and only after it has the callback reported.
            Host.Run("");
            Assert.True(saved);
            Assert.Contains("10 Line", File.ReadAllText(path));

            saved = null;
            // No answerer is set up here, and the call is expected to report through the callback
            // at once.
            Assert.True(new FileSaveImp(Host.Document, ok => saved = ok).SaveFile());
            Assert.True(saved);
            File.Delete(path);
        }

        [Fact]
        public void RenderOnlineStopsWhenTheSavePromptIsCancelledAtTheCommandLine()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "10 Line StartPoint=0,0,0 EndPoint=10,0,0\n");
            Host.Reset();
            Host.OpenDocument(path, false);
            Host.Load(typeof(FileSaveImp).Assembly);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable("DBMOD", (short)1);
            // The file is emptied so the last assertion proves nothing was written.
            File.WriteAllText(path, "");
            // The prompt answers are the view Top, then No, then Cancel at the OK/Cancel save
            // prompt.
            var output = Host.Run("RENDERONLINE", "Top", "No", "Cancel");
            Assert.Contains("OK/Cancel <OK>: Cancel", output);
            Assert.DoesNotContain("qsave", output);
            Assert.Equal("", File.ReadAllText(path));
            File.Delete(path);
        }
    }
}
