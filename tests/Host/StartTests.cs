/*
 * Tests the host three ways: Program.Start with a drawing file and commands read from a reader, a
 * session running a plug-in command whose prompts take the following lines, and DrawingText
 * reading and writing the text form. TSTMOVE is reachable as a command and as the LISP function
 * C:TSTMOVE.
 */
using System.IO;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Xunit;

namespace Tests.HostStart
{
    public class StartTests
    {
        private const string Drawing =
            "2 LayerTableRecord Name=Walls Color=1\n" +
            "3 LayerTableRecord Name=Doors\n" +
            "10 Line Layer=Walls StartPoint=0,0,0 EndPoint=10,0,0\n";

        [Fact]
        public void StartOpensTheDrawingFileAndRunsTypedCommands()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, Drawing);
            var output = new StringWriter();
            // Start gets the drawing path, input, output, null and true, and returns 0 even after
            // the unknown NOSUCH.
            int rc = CadHost.Program.Start(new[] { path }, new StringReader("LIST 10\nNOSUCH\nQUIT\nLIST\n"), output, null, true);
            Assert.Equal(0, rc);
            // Removing EndPoint keeps the check true if the listing writes EndPoint before Layer.
            Assert.Contains("10 Line Layer=Walls", output.ToString().Replace("EndPoint=10,0,0 ", ""));
            Assert.Contains("Unknown command \"NOSUCH\"", output.ToString());
            Assert.DoesNotContain("Handles <all>: \n", output.ToString()); // QUIT ended the prompt
        }

        [Fact]
        public void CommandPromptsReadTheNextLinesAndAnAbortedCommandLeavesTheDrawing()
        {
            CadHost.Host.Reset();
            CadHost.Host.OpenDrawingText(Drawing);
            CadHost.Host.Load(typeof(StartTests).Assembly);
            Assert.True(CadHost.Host.Commands.ContainsKey("tstmove"));
            var output = CadHost.Host.Run("TSTMOVE", "10", "Doors", "5,1,0", "(C:TSTMOVE)", "10", "Nope");
            var line = (Line)Transaction_Open(CadHost.Host.Database, 0x10);
            Assert.Equal("Doors", line.Layer);
            Assert.Equal(new Autodesk.AutoCAD.Geometry.Point3d(15, 1, 0), line.EndPoint);
            Assert.Contains("eKeyNotFound", output);
        }

        [Fact]
        public void DrawingTextRoundTripsThroughSaveAs()
        {
            var db = CadHost.DrawingText.Read(Drawing);
            var again = CadHost.DrawingText.Read(CadHost.DrawingText.Write(db));
            // Writing the reread database gives the same text, so a save and reopen loses nothing
            // Write emits.
            Assert.Equal(CadHost.DrawingText.Write(db), CadHost.DrawingText.Write(again));
            Assert.Equal("Walls", ((Line)Transaction_Open(again, 0x10)).Layer);
        }

        private static DBObject Transaction_Open(Database db, long handle)
            => db.GetObjectId(false, new Handle(handle), 0).GetObject(OpenMode.ForRead);
    }

    /// <summary>A command as a plug-in writes one: picks a line, asks a layer and a displacement.</summary>
    public class StartTestCommands
    {
        [CommandMethod("TSTMOVE")]
        public static void Move()
        {
            var ed = Application.DocumentManager.MdiActiveDocument.Editor;
            var db = ed.Document.Database;
            var pick = ed.GetEntity("\nSelect line");
            // A cancelled or failed pick ends the command before any other prompt.
            if (pick.Status != PromptStatus.OK) return;
            var layer = ed.GetString("\nLayer");
            // If setting the layer throws, Commit is never reached and disposing the transaction
            // discards the change.
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var line = (Line)tr.GetObject(pick.ObjectId, OpenMode.ForWrite);
                line.Layer = layer.StringResult;
                var to = ed.GetPoint("\nDisplacement");
                line.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(to.Value.GetAsVector()));
                tr.Commit();
            }
        }

        [LispFunction("C:TSTMOVE")]
        public object MoveLisp(ResultBuffer args)
        {
            Move();
            return null;
        }
    }
}
