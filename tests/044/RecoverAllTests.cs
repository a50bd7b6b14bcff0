/*
 * Tests the RECOVERALL command and its recovery engine. For each test a host drawing text with two
 * external-reference records, one found beside it and one not, is written to a fresh temporary
 * folder. A run recovers the host and each reference that is found, leaves .bak and .adt files
 * beside them, and hands the report dialog a map from each path to its result, where null marks
 * success and text is the failure. Cancelling before recovery leaves the files alone, and a cancel
 * in the progress dialog marks each drawing not yet recovered. The report's XML and HTML are built
 * here through reflection on the dialog's section builder.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.RecoverAll;
using Xunit;

namespace Tests.P044
{
    using Host = CadHost.Host;

    public class RecoverAllTests : IDisposable
    {
        /// <summary>
        /// A folder with a new GUID for each test instance keeps runs apart; Dispose deletes it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "p044-" + Guid.NewGuid().ToString("N"));
        string host => Path.Combine(dir, "host.txt");

        public RecoverAllTests()
        {
            Directory.CreateDirectory(dir);
            // XB points at a file that does not exist, so it is the one reported as not found;
            // XA's relative path resolves to xa.txt beside the host.
            File.WriteAllText(host, "2 LayerTableRecord Name=Walls\n" +
                "20 BlockTableRecord Name=XA IsFromExternalReference=true PathName=xa.txt\n" +
                "21 BlockTableRecord Name=XB IsFromExternalReference=true PathName=missing.txt\n" +
                "30 Line Layer=Walls StartPoint=0,0,0 EndPoint=10,0,0\n");
            File.WriteAllText(Path.Combine(dir, "xa.txt"), "10 Line StartPoint=0,0,0 EndPoint=5,5,0\n");
            Host.Reset();
            Host.Load(typeof(Commands).Assembly);
        }

        /// <summary>
        /// Clears the dialog handler so that no later test sees this one's; a failed folder delete
        /// is ignored.
        /// </summary>
        public void Dispose() { Host.DialogHandler = null; try { Directory.Delete(dir, true); } catch { } }

        /// <summary>
        /// Reads a private instance field through reflection; a wrong name makes GetField return
        /// null, and the GetValue call then throws.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o);

        [Theory]
        [InlineData("RECOVERALL")]
        [InlineData("(RECOVERALL)")]
        public void RecoversHostAndFoundXrefSavesThemAndReportsAll(string command)
        {
            System.Collections.Generic.Dictionary<string, string> reported = null;
            // Instead of showing the report, the handler keeps the engine's result map and returns
            // true.
            Host.DialogHandler = f => { reported = Field<RecoverEngine>(f, "engine_").XrefFullPaths; return true; };
            // The inputs answer the warning with Continue and then give the host path at the file
            // prompt.
            var output = Host.Run(command, "Continue", host);

            Assert.True(File.Exists(Path.ChangeExtension(host, ".bak")), output);
            Assert.True(File.Exists(Path.ChangeExtension(host, ".adt")));
            Assert.True(File.Exists(Path.Combine(dir, "xa.bak")));
            Assert.True(File.Exists(Path.Combine(dir, "xa.adt")));
            // Two entries: the found reference, keyed by its full path with null for success, and
            // the missing one, keyed by its path as written, with the not-found message.
            Assert.Equal(2, reported.Count);
            Assert.Null(reported[Path.Combine(dir, "xa.txt")]);
            Assert.Equal("The drawing was not found.", reported["missing.txt"]);
            Assert.Equal((short)0, Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("AUDITCTL"));
        }

        [Theory]
        [InlineData("")]       // the warning's default (Continue), then end of input cancels the file prompt
        [InlineData("Cancel")] // the warning's Cancel: the drawing typed next is not recovered
        public void CancellingTheWarningOrTheFilePromptChangesNothing(string button)
        {
            bool shown = false;
            Host.DialogHandler = f => shown = true;
            var before = File.ReadAllText(host);
            // Neither case may reach the report handler, change the host text or leave an .adt log
            // behind.
            Host.Run(button == "" ? new[] { "RECOVERALL" } : new[] { "RECOVERALL", button, host });
            Assert.False(shown);
            Assert.Equal(before, File.ReadAllText(host));
            Assert.Empty(Directory.GetFiles(dir, "*.adt"));
            Assert.Equal((short)0, Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("AUDITCTL"));
        }

        // Mono's WebBrowser has no engine (the page set on it is dropped), so the report is built here as
        // ReportDialogLoad builds it: each section by BuildSection, then the XSLT text of the resources.
        [Fact]
        public void ReportSkipsPathLinesCollapsesBlankRunsAndFlagsMissingLogs()
        {
            // The log begins with a full-path line, which the section builder drops, and has a run
            // of three blank lines, which it collapses to one.
            File.WriteAllText(Path.ChangeExtension(host, ".adt"), "C:\\plans\\host.dwg\nfirst\n\n\n\nsecond\n");
            var dialog = new ReportLogDialog();
            var build = typeof(ReportLogDialog).GetMethod("BuildSection", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            var xml = new StringWriter();
            using (var writer = new System.Xml.XmlTextWriter(xml))
            {
                writer.WriteStartElement("Report");
                // Arguments are the writer, the host flag, the drawing path and its error text.
                // The host succeeds, xa.txt and bad.txt have no .adt log and so bring the
                // missing-log error, bad.txt also fails with 'broken', and the bare 'C:' writes no
                // section.
                build.Invoke(dialog, new object[] { writer, true, host, null });
                build.Invoke(dialog, new object[] { writer, false, Path.Combine(dir, "xa.txt"), null });
                build.Invoke(dialog, new object[] { writer, false, Path.Combine(dir, "bad.txt"), "broken" });
                build.Invoke(dialog, new object[] { writer, false, "C:", "skipped" });
                writer.WriteEndElement();
            }
            var xslt = new System.Xml.Xsl.XslCompiledTransform();
            xslt.Load(new System.Xml.XmlTextReader(new StringReader(LocalResources.XSLTFile1)));
            var args = new System.Xml.Xsl.XsltArgumentList();
            args.AddParam("DrawingHeader", "", LocalResources.DrawingHeader);
            var html = new StringWriter();
            xslt.Transform(new System.Xml.XmlTextReader(new StringReader(xml.ToString())), args, html);

            Assert.DoesNotContain("plans", xml.ToString());
            Assert.Contains("first\n\nsecond", xml.ToString().Replace("\r", ""));
            Assert.Contains("<Drawing name=\"xa.txt\"", xml.ToString());
            Assert.Contains(LocalResources.LogFileNotFoundError, xml.ToString());
            Assert.DoesNotContain("skipped", xml.ToString());
            Assert.Contains(">Drawing<", html.ToString());
            // host.txt, given no error, is titled Success; bad.txt, given one, is titled Fail.
            Assert.Contains("host.txt (Success)", html.ToString());
            Assert.Contains("bad.txt (Fail)", html.ToString());
            Assert.Contains("broken", html.ToString());
            Assert.Contains("app://toggle/", html.ToString());
        }

        [Fact]
        public void CancelInTheProgressDialogMarksEveryRemainingDrawing()
        {
            // xb and xc are copies of xa, so all three references can be recovered.
            string[] xrefs = new[] { "xa.txt", "xb.txt", "xc.txt" }.Select(n => Path.Combine(dir, n)).ToArray();
            File.Copy(xrefs[0], xrefs[1]);
            File.Copy(xrefs[0], xrefs[2]);
            using (var engine = new RecoverEngine())
            {
                // Each path starts with a null result, and the engine writes in the failures.
                foreach (var x in xrefs) engine.XrefFullPaths[x] = null;
                // Cancel is clicked while the second drawing's progress is shown (a handler added during the run
                // comes after the dialog's own).
                ResponseDelegate click = (i, j, name) =>
                {
                    if (i == 2) typeof(ProgressDialog).GetMethod("cancel_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(engine.ProgressDialog, new object[] { null, EventArgs.Empty });
                };
                engine.progressEvent += (i, j, name) => { if (i == 1) engine.progressEvent += click; };
                engine.RecoverAllXrefs();
                // xa finished before the cancel and keeps null; xb and xc get the cancel message,
                // and the progress dialog is disposed once the run returns.
                Assert.Null(engine.XrefFullPaths[xrefs[0]]);
                Assert.Equal(LocalResources.CommandCanceledError, engine.XrefFullPaths[xrefs[1]]);
                Assert.Equal(LocalResources.CommandCanceledError, engine.XrefFullPaths[xrefs[2]]);
                Assert.True(engine.ProgressDialog.IsDisposed);
            }
            Assert.True(File.Exists(Path.Combine(dir, "xa.bak")));
            // xa.bak exists but xc.adt does not, so xc was never recovered.
            Assert.False(File.Exists(Path.Combine(dir, "xc.adt")));
        }
    }
}
