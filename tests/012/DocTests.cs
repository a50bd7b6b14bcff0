/*
 * Tests the rule API's document wrapper and geometry helpers on documents built in memory with a
 * server object. CadDoc derives file names, paths and related documents from the wrapped document,
 * and finds the server through the document when none is passed. It refuses Save while a
 * parameter-change handler is on the call stack. Geometry builds points and matrices in document
 * units that convert to database units in centimetres. Some tests replace static hooks on CadDoc
 * and AssemblyUtil and set them back to null in finally, since every test shares them.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Autodesk.iLogic.Interfaces;
using Autodesk.iLogic.Runtime;
using Autodesk.iLogic.Types;
using Inventor;
using Xunit;

namespace Tests.P012
{
    public class DocTests
    {
        /// <summary>
        /// One server per test instance; the documents added to it are how CadDoc finds the
        /// workspace and the files it launches.
        /// </summary>
        private readonly InventorServerObject server = new InventorServerObject();

        [Fact]
        public void FileNamePathAndWorkspace()
        {
            var part = new PartDocument { FullFileName = "/work/parts/bracket.ipt" };
            server.Documents.Add(part);
            server.DesignProjectManager.ActiveDesignProject.WorkspacePath = "/work";
            ICadDoc thisDoc = new CadDoc(part);
            // Without the flag the name has no extension, and PathAndFileName drops it too.
            Assert.Equal("bracket", thisDoc.get_FileName());
            Assert.Equal("bracket.ipt", thisDoc.get_FileName(true));
            Assert.Equal("/work/parts", thisDoc.Path);
            Assert.Equal("/work/parts/bracket", thisDoc.get_PathAndFileName());
            Assert.Equal("/work/parts/bracket.pdf", thisDoc.ChangeExtension("pdf"));
            // No server is passed to CadDoc here, so the active project's workspace is reached
            // through the document's parent.
            Assert.Equal("/work", thisDoc.WorkspacePath);   // server found through the document's parent
            // A document with no file name gives an empty path and name.
            Assert.Equal(string.Empty, new CadDoc(new PartDocument()).get_PathAndFileName(true));
        }

        [Fact]
        public void SaveIsRefusedUnderAParameterChange()
        {
            var part = new PartDocument { FullFileName = "/tmp/a.ipt" };
            // A plain Save outside any handler goes through and counts once.
            new CadDoc(part, server).Save();
            Assert.Equal(1, part.SaveCount);
            var handling = HandlingCodeEnum.kEventNotHandled;
            // Calls through a handler shaped like the host's; the Save a few frames down is
            // refused, and the count stays at 1.
            var e = Assert.Throws<ArgumentException>(() => OnParameterChange(part, new Parameter(), EventTimingEnum.kAfter, new NameValueMap(), out handling));
            Assert.Equal("ThisDoc.Save cannot be used in a rule triggered by a parameter change.", e.Message);
            Assert.Equal(1, part.SaveCount);
        }

        // The host's parameter-change handler runs the rule a few calls deeper.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnParameterChange(_Document doc, Parameter parameter, EventTimingEnum timing, NameValueMap context, out HandlingCodeEnum handling)
        {
            handling = HandlingCodeEnum.kEventHandled;
            // NoInlining on both methods keeps every frame on the call stack, so the handler's
            // frame is still visible below the recursion.
            RunRule(3, (Document)doc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RunRule(int depth, Document doc)
        {
            // Depth 3 puts four RunRule frames between the handler and Save.
            if (depth > 0)
                RunRule(depth - 1, doc);
            else
                new CadDoc(doc).Save();
        }

        [Fact]
        public void LaunchOpensHostFilesInTheHostAndReportsFailures()
        {
            // A unique temp folder per run, deleted at the end.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p012doc-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(dir, "other.ipt"), "part");
            var main = new AssemblyDocument { FullFileName = Path.Combine(dir, "main.iam") };
            var other = new PartDocument { FullFileName = Path.Combine(dir, "other.ipt") };
            server.Documents.Add(main);
            server.Documents.Add(other);
            var thisDoc = new CadDoc(main, server);
            // A relative name is resolved against the main document's folder. A host file opens in
            // the host itself, so the returned process is this one, and the already-open document
            // gains one reference.
            Assert.Equal(System.Diagnostics.Process.GetCurrentProcess().Id, thisDoc.Launch("other.ipt").Id);
            Assert.Equal(1, other.ReferenceCount);
            // A missing file is reported as an ArgumentException naming the full path.
            var e = Assert.Throws<ArgumentException>(() => thisDoc.Launch(Path.Combine(dir, "missing.xyz")));
            Assert.StartsWith("ThisDoc.Launch cannot launch the file " + Path.Combine(dir, "missing.xyz") + ".", e.Message);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ModelDocumentsAndNamedEntities()
        {
            var factory = new PartDocument { DisplayName = "Factory" };
            factory.ComponentDefinition.ModelStates.Add("Primary", ModelStateTypeEnum.kPrimaryModelStateType);
            var member = new PartDocument { DisplayName = "Member" };
            member.ComponentDefinition.FactoryDocument = factory;
            Assert.Same(factory, new CadDoc(member).FactoryDocument);
            // A document with a primary model state is its own factory, and a member returns the
            // factory it points to.
            Assert.Same(factory, new CadDoc(factory).FactoryDocument);

            var drawing = new DrawingDocument();
            Sheet sheet = drawing.Sheets.Add("1", 42, 29.7);
            sheet.DrawingViews.Add(new DrawingView { Name = "Text" });
            sheet.DrawingViews.Add(new DrawingView { Name = "V", ReferencedDocumentDescriptor = new DocumentDescriptor { ReferencedDocument = member } });
            // The view without a referenced document doesn't count, so the drawing's model is
            // member.
            Assert.Same(member, new CadDoc(drawing).ModelDocument);
            var thisDrawing = new CadDrawing(drawing, server);
            // The drawing and its view both resolve through member to its factory.
            Assert.Same(factory, thisDrawing.ModelFactoryDocument);
            Assert.Same(factory, thisDrawing.get_Sheet("1").get_View("V").ModelFactoryDocument);

            var entities = new Entities();
            // For the drawing the hook returns null, and NamedEntities then throws
            // NotImplementedException.
            CadDoc.CreateNamedEntities = doc => doc == member ? entities : null;
            try
            {
                Assert.Same(entities, new CadDoc(member).NamedEntities);
                Assert.Throws<NotImplementedException>(() => new CadDoc(drawing).NamedEntities);
            }
            finally
            {
                // Resetting the static hook keeps it out of the other tests.
                CadDoc.CreateNamedEntities = null;
            }
        }

        private class Entities : NamedEntities
        {
        }

        [Fact]
        public void FindOccurrencePrefersTopLevelAndSkipsSuppressed()
        {
            var asm = new AssemblyDocument();
            var subDef = new AssemblyComponentDefinition(null);
            var deep = new ComponentOccurrence { Name = "Bolt:1" };
            subDef.Occurrences.Add(deep);
            var sub = new ComponentOccurrence { Name = "Sub:1", Definition = subDef };
            var hiddenDef = new AssemblyComponentDefinition(null);
            hiddenDef.Occurrences.Add(new ComponentOccurrence { Name = "Nut:1" });
            asm.ComponentDefinition.Occurrences.Add(sub);
            asm.ComponentDefinition.Occurrences.Add(new ComponentOccurrence { Name = "Hidden:1", Definition = hiddenDef, Suppressed = true });
            // The search ignores case and goes down into subassemblies, but not into suppressed
            // ones, so "Nut:1" is not found.
            Assert.Same(deep, AssemblyUtil.FindOccurrence(asm, "bolt:1"));
            Assert.Null(AssemblyUtil.FindOccurrence(asm, "Nut:1"));
            var top = new ComponentOccurrence { Name = "Bolt:1" };
            asm.ComponentDefinition.Occurrences.Add(top);
            // A top-level occurrence with the same name wins over the deeper one.
            Assert.Same(top, AssemblyUtil.FindOccurrence(asm, "Bolt:1"));
            Assert.Null(AssemblyUtil.FindOccurrence(null, "Bolt:1"));
        }

        [Fact]
        public void GeometryMakesPointsInDocumentUnits()
        {
            var part = new PartDocument { DisplayName = "Plate" };
            // In millimetres, the work point at (1,2,3) cm reads back as 10, 20, 30.
            part.UnitsOfMeasure.LengthUnits = UnitsTypeEnum.kMillimeterLengthUnits;
            var point = new WorkPoint { Point = new Point(1, 2, 3) };
            // The hook gives the work point for "Corner" and a work plane for any other name, so
            // "Top" finds no point and Point throws.
            AssemblyUtil.FindEntity = (doc, component, name, caller) => name == "Corner" ? point : (object)new WorkPlane();
            try
            {
                IGeometry geometry = new CadDoc(part, server).Geometry;
                Assert.Equal("10, 20, 30", geometry.Point("Corner").ToString());
                var e = Assert.Throws<ArgumentException>(() => geometry.Point("Top"));
                Assert.Equal("Geometry.Point: a work point or named geometry named 'Top' was not found in Plate. Named geometry refers to named planes and axes.", e.Message);
            }
            finally
            {
                AssemblyUtil.FindEntity = null;
            }

            var g = new Geometry(part, server);
            // Rows must have two values: a row of three throws, and null gives an empty list.
            var list = g.Point2dList(new double[,] { { 0, 0 }, { 5, 2 } });
            Assert.Equal("5, 2", list[1].ToString());
            Assert.Throws<ArgumentException>(() => g.Point2dList(new double[,] { { 0, 0, 0 } }));
            Assert.Empty(g.Point2dList(null));

            // Axes made perpendicular; the origin is kept in document units and converted to cm.
            DocumentUnitsMatrix m = g.Matrix(g.Point(10, 0, 0), g.Vector(2, 0, 0), g.Vector(1, 1, 0));
            // The second axis (1,1,0) is made perpendicular to the first, giving (0,1,0), and the
            // origin of 10 mm becomes 1 cm in cell (1,4).
            Matrix db = m.InDatabaseUnits;
            Assert.Equal(new[] { 1.0, 0.0, 0.0, 1.0 }, new[] { db.get_Cell(1, 1), db.get_Cell(2, 1), db.get_Cell(1, 2), db.get_Cell(1, 4) });
            Assert.Equal(1.0, db.get_Cell(2, 2), 10);
            // Rotated by 90 degrees about Z, translated afterwards.
            part.UnitsOfMeasure.AngleUnits = UnitsTypeEnum.kDegreeAngleUnits;
            // Point (1,0,0) is turned to (0,1,0) and then moved by the origin's 50 along Z, read
            // back in millimetres.
            var r = g.Matrix(g.Point(0, 0, 50), g.Vector(1, 0, 0), g.Vector(0, 0, 1), 90.0);
            var p = g.Point(1, 0, 0);
            p.TransformBy(r);
            Assert.Equal(0.0, p.X, 10);
            Assert.Equal(1.0, p.Y, 10);
            Assert.Equal(50.0, p.Z, 10);
        }

        [Fact]
        public void MatrixOfAUcsInAComponent()
        {
            var asm = new AssemblyDocument { DisplayName = "Top" };
            var partDef = new PartComponentDefinition(null);
            var placed = new Matrix();
            // The occurrence is placed at x 5 cm and the UCS sits at y 2 cm in the part, so the
            // composed matrix moves by (5, 2).
            placed.SetTranslation(new Vector(5, 0, 0));
            var ucsMatrix = new Matrix();
            ucsMatrix.SetTranslation(new Vector(0, 2, 0));
            partDef.UserCoordinateSystems.Add("UCS1", ucsMatrix);
            var occ = new ComponentOccurrence { Name = "Plate:1", Definition = partDef, Transformation = placed };
            asm.ComponentDefinition.Occurrences.Add(occ);
            // The hook finds the component through FindOccurrence by its display name.
            AssemblyUtil.FindComponent = (doc, component, caller, entity) =>
                AssemblyUtil.FindOccurrence(doc as AssemblyDocument, ComponentArgument.GetDisplayName(component));
            try
            {
                var g = new Geometry(asm, server);
                Matrix db = g.Matrix("Plate:1", "UCS1").InDatabaseUnits;
                Assert.Equal(new[] { 5.0, 2.0 }, new[] { db.get_Cell(1, 4), db.get_Cell(2, 4) });
                Assert.Equal(2.0, ucsMatrix.get_Cell(2, 4));   // the UCS's own matrix is left alone
                Assert.Equal("Geometry.Matrix: UCS 'UCS9' not found in Plate:1.",
                    Assert.Throws<ArgumentException>(() => g.Matrix("Plate:1", "UCS9")).Message);
                // Without a component, the UCS is looked up in the assembly itself, whose display
                // name is Top.
                Assert.Equal("Geometry.Matrix: a UCS called 'UCS1' was not found in Top.",
                    Assert.Throws<ArgumentException>(() => g.Matrix("UCS1")).Message);
                // A suppressed occurrence is no longer found, so the same lookup now throws.
                occ.Suppressed = true;
                Assert.Throws<ArgumentException>(() => g.Matrix("Plate:1", "UCS1"));
            }
            finally
            {
                AssemblyUtil.FindComponent = null;
            }
        }
    }
}
