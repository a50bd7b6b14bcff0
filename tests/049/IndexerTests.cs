/*
 * Indexes drawings that are described as text and served by the static CadHost session. Open
 * resets that session, writes the text into a fresh temporary folder, and opens it in the host and
 * in a new indexer. Each test then calls IndexFile with option flags before CloseDwgFile. Results
 * come back as a flat property list keyed by element id and display name, which Value searches.
 * File entries use the path or the database filename as their id, and drawing objects use their
 * handle. Every setup begins with Host.Reset because the session is shared.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DwgIndx;
using Connect.Extraction.Extractors.AutoCADExtractor;
using Xunit;
using Options = Connect.Extraction.Extractors.AutoCADExtractor.ACADIndexer.ACADIndexerOptions;

namespace Tests.P049
{
    using Host = global::CadHost.Host;

    public class IndexerTests
    {
        /// <summary>
        /// Each line holds one object: a handle, a type, then Name=Value fields. Owner places an
        /// entity inside a block definition, and Layer or BlockTableRecord refers to another
        /// object. Layer 4 and block 40 are never referenced, so the deep index's purge reports
        /// them as unused, while reference 32 inserts block 20.
        /// </summary>
        private const string Drawing =
            "2 LayerTableRecord Name=Walls\n" +
            "3 LayerTableRecord Name=Notes\n" +
            "4 LayerTableRecord Name=Unused\n" +
            "20 BlockTableRecord Name=Door\n" +
            "21 Line Owner=20 StartPoint=0,0,0 EndPoint=1,0,0\n" +
            "30 Line Layer=Walls StartPoint=0,0,0 EndPoint=10,0,0\n" +
            "31 DBText Layer=Notes TextString=\"Living room\" Position=2,2,0\n" +
            "32 BlockReference Layer=Walls BlockTableRecord=20 Position=5,0,0\n" +
            "40 BlockTableRecord Name=Spare\n41 Line Owner=40 StartPoint=0,0,0 EndPoint=1,0,0\n";

        /// <summary>
        /// The GUID folder keeps each call's file apart while the file name stays fixed, which the
        /// Name check relies on. Reset must come before OpenDrawing so that no objects from an
        /// earlier test remain.
        /// </summary>
        private static string Open(out ACADIndexer indexer, string drawing = Drawing)
        {
            Host.Reset();
            string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p049-" + System.Guid.NewGuid().ToString("N"))).FullName, "p049_drawing.txt");
            File.WriteAllText(path, drawing);
            Host.OpenDrawing(path);
            indexer = new ACADIndexer();
            Assert.True(indexer.OpenDwgFile(path));
            return path;
        }

        /// <summary>
        /// Yields the value of the first match or null, so a missing property and a null value look
        /// alike. For example, element "30" with "Layer" gives "Walls" in the default drawing.
        /// </summary>
        private static object Value(List<IndexObjectProperty> props, string element, string name) =>
            props.FirstOrDefault(p => p.ElementId == element && p.DisplayName == name)?.Value;

        [Fact]
        public void FilePropertiesNameTheFileAndItsVersion()
        {
            string path = Open(out var indexer);
            var props = indexer.IndexFile(path, Options.FileProperties, out IndexStatus status);
            indexer.CloseDwgFile();
            Assert.Equal(IndexStatus.IndexStatusCode.Property, status.Status);
            Assert.Empty(status.Exceptions);
            Assert.Equal("p049_drawing.txt", Value(props, path, "Name"));
            Assert.Equal(new FileInfo(path).Length, Value(props, path, "File Size"));
            // DWGVersion is keyed by the host database filename, not by the path passed in.
            Assert.Equal("2018", Value(props, Host.Database.Filename, "DWGVersion"));
            Assert.DoesNotContain(props, p => p.ElementId == "30");
        }

        [Fact]
        public void DeepIndexGivesEachEntityItsHandleLayerAndSubclassAndUsage()
        {
            string path = Open(out var indexer);
            var props = indexer.IndexFile(path, Options.DeepIndex, out IndexStatus status);
            indexer.CloseDwgFile();
            Assert.Equal(IndexStatus.IndexStatusCode.Property, status.Status);
            Assert.Equal("30", Value(props, "30", "Handle"));
            Assert.Equal("Walls", Value(props, "30", "Layer"));
            Assert.Equal("AcDbLine", Value(props, "30", "SubClass"));
            Assert.Equal("Notes", Value(props, "31", "Layer"));
            Assert.Equal("AcDbBlockReference", Value(props, "32", "SubClass"));
            // BlockId is the handle of the inserted block definition, 20, given as text.
            Assert.Equal("20", Value(props, "32", "BlockId"));
            // The purge finds the unused layer: usage is known, false for it and true for the others.
            Assert.Equal(false, Value(props, "4", "Usage"));
            Assert.Equal(true, Value(props, "2", "Usage"));
            Assert.Equal(true, Value(props, "20", "Usage"));    // inserted
            Assert.Equal(false, Value(props, "40", "Usage"));   // holds a line but nothing inserts it
            Assert.DoesNotContain(props, p => p.DisplayName == "Name" && p.ElementId == path);
        }

        private static List<IndexObjectProperty> DeepIndex(string drawing, out IndexStatus status)
        {
            string path = Open(out var indexer, drawing);
            var props = indexer.IndexFile(path, Options.DeepIndex, out status);
            indexer.CloseDwgFile();
            return props;
        }

        [Fact]
        public void OneIndexerIndexesASecondDrawingAfreshAfterClosingTheFirst()
        {
            string path = Open(out var indexer);
            indexer.IndexFile(path, Options.DeepIndex, out IndexStatus status);
            indexer.CloseDwgFile();

            // The second drawing has its own line 30 and an unused layer of its own, which its purge finds.
            Host.Reset();
            Host.OpenDrawingText("4 LayerTableRecord Name=Unused\n5 LayerTableRecord Name=Spare\n30 Line Layer=Unused StartPoint=0,0,0 EndPoint=1,0,0\n");
            Assert.True(indexer.OpenDwgFile(path));
            var props = indexer.IndexFile(path, Options.DeepIndex, out status);
            indexer.CloseDwgFile();
            Assert.Empty(status.Exceptions);
            Assert.Equal("Unused", Value(props, "30", "Layer"));
            // The per-subclass summary counts only this drawing's single line, so nothing from the
            // first index carries over.
            Assert.Equal("Lines (1)", Value(props, "Lines", "SubClassDisplay"));
            Assert.Null(Value(props, "31", "Handle"));
            Assert.Equal(true, Value(props, "4", "Usage"));
            Assert.Equal(false, Value(props, "5", "Usage"));
        }

        [Fact]
        public void WithNothingPurgeableEveryObjectIsInUse()
        {
            var props = DeepIndex("2 LayerTableRecord Name=Walls\n30 Line Layer=Walls StartPoint=0,0,0 EndPoint=10,0,0\n", out _);
            Assert.Equal(true, Value(props, "2", "Usage"));
        }

        [Fact]
        public void ReferenceOfAnXrefBlockGetsTheBlocksOwnLabel()
        {
            // Block Plan|Window at handle 40 is labelled Plan|40, following the dependent-name
            // rule checked in PropertyBuildersNameXrefsAndDependentSymbols.
            var props = DeepIndex("40 BlockTableRecord Name=Plan|Window\n41 Line Owner=40 StartPoint=0,0,0 EndPoint=1,0,0\n" +
                "33 BlockReference BlockTableRecord=40\n", out _);
            Assert.Equal("Plan|40", Value(props, "33", "BlockId"));
        }

        [Fact]
        public void ReferenceWithAnAssociativeDependencyIsIndexedOnce()
        {
            var props = DeepIndex("20 BlockTableRecord Name=Door\n21 Line Owner=20 StartPoint=0,0,0 EndPoint=1,0,0\n" +
                "32 BlockReference BlockTableRecord=20\n34 Line StartPoint=0,0,0 EndPoint=10,0,0\n50 AssocDependency DependentOnObject=32\n", out IndexStatus status);
            Assert.Empty(status.Exceptions);
            Assert.Single(props, p => p.ElementId == "32" && p.DisplayName == "Handle");
            Assert.Equal("34", Value(props, "34", "Handle"));
        }

        [Fact]
        public void FullContentsHoldTheTexts()
        {
            string path = Open(out var indexer);
            var props = indexer.IndexFile(path, Options.FullContents, out IndexStatus status);
            // Full contents bring in text values such as the DBText string, but no per-entity
            // Handle entries.
            Assert.Contains(props, p => "Living room".Equals(p.Value));
            Assert.DoesNotContain(props, p => p.DisplayName == "Handle");
        }

        [Fact]
        public void MissingFileFailsWithItsErrorAndNoDrawingGivesNothing()
        {
            string path = Open(out var indexer);
            // A missing path does not throw: the status is Failed, and the single collected
            // exception is a FileNotFoundException.
            var props = indexer.IndexFile(path + ".missing", Options.FileProperties, out IndexStatus status);
            Assert.Equal(IndexStatus.IndexStatusCode.Failed, status.Status);
            Assert.IsType<FileNotFoundException>(Assert.Single(status.Exceptions));

            indexer.CloseDwgFile();
            // With no drawing open after CloseDwgFile, even both flags together give an empty list
            // and status None.
            props = indexer.IndexFile(path, Options.FileProperties | Options.DeepIndex, out status);
            Assert.Empty(props);
            Assert.Equal(IndexStatus.IndexStatusCode.None, status.Status);
        }

        [Fact]
        public void ReadingIntoTheOpenDrawingMakesItTheWorkingOne()
        {
            string path = Open(out var indexer);
            Database opened = indexer.AcadDb;
            try
            {
                // A fresh working database is set first, so the Same check can pass only if
                // ReadDwgFile made the indexer's database the working one. After CloseDwgFile the
                // same read no longer does so.
                HostApplicationServices.WorkingDatabase = new Database(true, true);
                opened.ReadDwgFile(path, FileOpenMode.OpenForReadAndAllShare, false, null);
                Assert.Same(opened, HostApplicationServices.WorkingDatabase);

                indexer.CloseDwgFile();
                HostApplicationServices.WorkingDatabase = new Database(true, true);
                opened.ReadDwgFile(path, FileOpenMode.OpenForReadAndAllShare, false, null);
                Assert.NotSame(opened, HostApplicationServices.WorkingDatabase);
            }
            finally { HostApplicationServices.WorkingDatabase = null; }
        }

        [Fact]
        public void PropertyBuildersNameXrefsAndDependentSymbols()
        {
            // The xref type depends only on the flag: true gives Overlay and false gives Attach.
            // The old-id property holds the pointer as a long, here 26.
            Assert.Equal("Overlay", ACADIndexer.GetXrefTypeProperty("1A", true).Value);
            Assert.Equal("Attach", ACADIndexer.GetXrefTypeProperty("1A", false).Value);
            Assert.Equal(26L, ACADIndexer.GetDbOldIdPtrProperty("1A", new System.IntPtr(26)).Value);

            Host.Reset();
            Host.OpenDrawingText("2 LayerTableRecord Name=Plan|Walls\n3 LayerTableRecord Name=Walls\n");
            var layers = (LayerTable)Host.Database.LayerTableId.GetObject(OpenMode.ForRead);
            // A dependent name keeps the part before the bar and replaces the rest with the
            // handle, so Plan|Walls at handle 2 gives Plan|2. A plain name gives just the handle,
            // 3.
            Assert.Equal("Plan|2", ACADIndexer.GetDependentElementLabel(layers["Plan|Walls"]));
            Assert.Equal("3", ACADIndexer.GetDependentElementLabel(layers["Walls"]));
        }

        [Fact]
        public void OpeningReportsUnresolvedXrefsAndClosingReportsProxies()
        {
            Host.Reset();
            Host.OpenDrawingText(
                "20 BlockTableRecord Name=Plan IsFromExternalReference=true PathName=/nowhere/plan.dwg\n" +
                "30 ProxyEntity OriginalDxfName=CUSTOM_THING\n" +
                "31 Line StartPoint=0,0,0 EndPoint=1,0,0\n");
            // Clearing Reports isolates this indexer's messages. Opening reports the unresolved
            // xref by name, the deep index gives block 20 an XrefStatus of FileNotFound, and the
            // proxy count is reported only at close.
            Utils.Reports.Clear();
            var indexer = new ACADIndexer();
            indexer.OpenDwgFile("plan.dwg");
            Assert.Contains(Utils.Reports, r => r.StartsWith("Unresolved xref: Plan"));
            Assert.DoesNotContain(Utils.Reports, r => r.StartsWith("Proxy"));
            var props = indexer.IndexFile("plan.dwg", Options.DeepIndex, out IndexStatus status);
            Assert.Equal("FileNotFound", Value(props, "20", "XrefStatus"));
            indexer.CloseDwgFile();
            Assert.Contains("Proxy objects: 1", Utils.Reports);
        }
    }
}
