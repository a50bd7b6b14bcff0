/*
 * Runs the compare tool's Program.Main end to end with a base path, a reference path and an output
 * file, then loads the XML report it writes. Each test instance creates its own temp folder in the
 * constructor and deletes it in Dispose, so every test's files stay apart. The cases cover plain
 * files, folders, zip archives, pgp alias files, generic XML, and cui and cuix customization
 * files. A few tests call the collection comparer and the argument checks directly instead of
 * going through Main. The reports are checked by element names, attributes and XPath rather than
 * by their whole text.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Xml;
using Autodesk.AutoCAD.ADMigrator;
using Xunit;

namespace Tests.P028
{
    // Part 028's Main (two paths and an output file) and 037's comparers behind it.
    public class CompareProgramTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "p028-" + Guid.NewGuid().ToString("N"));

        public CompareProgramTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Creates the parent folder first, so relative names such as "a/sub/d.txt" work, and
        /// returns the full path to hand to Main.
        /// </summary>
        private string write(string name, string text)
        {
            string path = Path.Combine(m_dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Every call writes to the same out.xml, so a second run in one test replaces the first
        /// report; the returned document was already loaded before that.
        /// </summary>
        private XmlDocument run(string basePath, string refPath)
        {
            string output = Path.Combine(m_dir, "out.xml");
            Program.Main(new[] { basePath, refPath, output });
            XmlDocument report = new XmlDocument();
            report.Load(output);
            return report;
        }

        [Fact]
        public void NoArguments_PrintsUsage()
        {
            // Console output is captured to read the usage text, and restored in finally so that a
            // failing assertion cannot leave later output going into the StringWriter.
            TextWriter console = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            try
            {
                Assert.Equal(1, Program.Main(new string[0]));
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.StartsWith("Args format error", captured.ToString());
            Assert.Contains("baseFile.pgp", captured.ToString());
        }

        [Fact]
        public void ASavedReportEndsWithExitCodeZero()
        {
            string a = write("a.txt", "same"), b = write("b.txt", "other");
            // The files differ, yet the exit code is 0: it reports that a report was saved, not
            // whether the inputs match.
            Assert.Equal(0, Program.Main(new[] { a, b, Path.Combine(m_dir, "out.xml") }));
        }

        [Fact]
        public void IdenticalAndDifferentFiles()
        {
            string a = write("a.txt", "same"), b = write("b.txt", "same"), c = write("c.txt", "other");
            // For two plain .txt files the report's root element carries only a sentence saying
            // whether the files are the same.
            Assert.Equal("Files are Same!", run(a, b).DocumentElement.InnerText);
            Assert.Equal("Files are different!", run(a, c).DocumentElement.InnerText);
        }

        [Fact]
        public void Folders_NameDifferingMissingAndAddedFiles()
        {
            // x.txt is equal in both folders. d.txt differs and sits under "sub" in one folder and
            // "SUB" in the other, yet it is still reported as one differing file under the base
            // spelling. gone.txt exists only in the base and new.txt only in the reference. The
            // count of 3 shows that equal files add no element.
            write("a/x.txt", "1"); write("b/x.txt", "1");
            write("a/sub/d.txt", "one"); write("b/SUB/d.txt", "two");
            write("a/gone.txt", "g"); write("b/new.txt", "n");
            XmlElement root = run(Path.Combine(m_dir, "a"), Path.Combine(m_dir, "b")).DocumentElement;
            Assert.Equal("FolderCompareRoot", root.Name);
            Assert.Equal("sub/d.txt", root["DifferentFile"].InnerText);
            Assert.Equal("gone.txt", root["MissingFile"].InnerText);
            Assert.Equal("new.txt", root["AddedFile"].InnerText);
            Assert.Equal(3, root.ChildNodes.Count);
        }

        [Fact]
        public void Zips_CompareEntriesByName()
        {
            // x.txt differs between the archives and only.txt exists only in the first, so archive
            // entries are paired by their names inside the archive, as files are in folders.
            write("za/x.txt", "1"); write("zb/x.txt", "2"); write("za/only.txt", "o");
            ZipFile.CreateFromDirectory(Path.Combine(m_dir, "za"), Path.Combine(m_dir, "a.zip"));
            ZipFile.CreateFromDirectory(Path.Combine(m_dir, "zb"), Path.Combine(m_dir, "b.zip"));
            XmlElement root = run(Path.Combine(m_dir, "a.zip"), Path.Combine(m_dir, "b.zip")).DocumentElement;
            Assert.Equal("x.txt", root["DifferentFile"].InnerText);
            Assert.Equal("only.txt", root["MissingFile"].InnerText);
        }

        [Fact]
        public void Pgp_ReportsDifferingAliases_IgnoringCommentsAndCase()
        {
            // The line starting with ";" is skipped, and "CP" pairs with "cp". L maps to *LINE
            // against *PLINE, E exists only in the base and Z only in the reference. The expected
            // "E,*ERASE" shows the space after the comma is dropped from the report. The count of
            // 3 shows the matching CP pair adds no element.
            string a = write("a.pgp", "; CP, *COMMENT\nCP, *COPY\nL,   *LINE\nE, *ERASE\n");
            string b = write("b.pgp", "cp, *COPY\nL, *PLINE\nZ, *ZOOM\n");
            XmlElement root = run(a, b).DocumentElement;
            XmlElement alias = root["DifferentAlias"];
            Assert.Equal("L", alias.GetAttribute("Name"));
            Assert.Equal("*LINE", alias["BaseValue"].InnerText);
            Assert.Equal("*PLINE", alias["ModifiedValue"].InnerText);
            Assert.Equal("E,*ERASE", root["RemovedAlias"].InnerText);
            Assert.Equal("Z,*ZOOM", root["AddedAlias"].InnerText);
            Assert.Equal(3, root.ChildNodes.Count);
        }

        [Fact]
        public void Xml_ReportsPathsOfDifferences()
        {
            // The first I's id changes from 1 to 2 and the reference adds a second, empty I. The
            // expected paths use 1-based indexes among same-named siblings and "@" for an
            // attribute.
            string a = write("a.atc", "<C><I id=\"1\"><N>t</N></I></C>");
            string b = write("b.atc", "<C><I id=\"2\"><N>t</N></I><I/></C>");
            XmlElement root = run(a, b).DocumentElement;
            // With these .atc inputs the report root carries Type="ATC".
            Assert.Equal("ATC", root.GetAttribute("Type"));
            XmlNodeList paths = root.SelectNodes("DifferentNode/@Path");
            Assert.Equal(new[] { "/C/I[1]/@id", "/C/I[2]" }, new[] { paths[0].Value, paths[1].Value });
        }

        /// <summary>
        /// Template for a customization file with four slots: {0} after the menu item, {1} after
        /// the panel reference, {2} inside the workspace tab reference, and {3} after it. Tests
        /// fill the slots with extra elements.
        /// </summary>
        private const string Cui =
            "<CustomizationSection>" +
            "<PopMenuItem ElementID=\"ID_Line\" Name=\"Line\" />{0}" +
            "<RibbonPanelSourceReference PanelId=\"ID_PanelDraw\" />{1}" +
            "<WSRibbonTabSourceReference MenuGroup=\"ACAD\" TabId=\"ID_TabHome\">" +
            "<WSRibbonPanelSourceReference PanelId=\"ID_PanelDraw\" />{2}</WSRibbonTabSourceReference>{3}" +
            "</CustomizationSection>";

        [Fact]
        public void Cui_IgnoredItemsLeaveContentSame()
        {
            string a = write("a.cui", string.Format(Cui, "", "", "", ""));
            // The reference gains four extra elements that the base lacks. Getting the "Same!"
            // result shows the comparer skips every one of these kinds.
            string b = write("b.cui", string.Format(Cui,
                "<PopMenuItem ElementID=\"PMI_PCSnap_0105x\" />",
                "<RibbonPanelSourceReference PanelId=\"ID_PanelLightsMR\" />",
                "<WSRibbonPanelSourceReference PanelId=\"Group.Panel\" />",
                "<WSRibbonTabSourceReference MenuGroup=\"OTHER\" />"));
            XmlElement root = run(a, b).DocumentElement;
            Assert.Equal("Same!", root["Result"].InnerText);
        }

        [Fact]
        public void Cuix_ReportsChangedMemberAndCount()
        {
            string a = write("ca/main.cui", string.Format(Cui, "", "", "", ""));
            // The reference renames the Line menu item to PLine and adds a second
            // RibbonPanelSourceReference. Both files are zipped as main.cui into .cuix archives,
            // so this path compares the archive's cui content and not its bytes.
            string b = write("cb/main.cui", string.Format(Cui.Replace("Name=\"Line\"", "Name=\"PLine\""), "", "<RibbonPanelSourceReference PanelId=\"ID_New\" />", "", ""));
            ZipFile.CreateFromDirectory(Path.Combine(m_dir, "ca"), Path.Combine(m_dir, "a.cuix"));
            ZipFile.CreateFromDirectory(Path.Combine(m_dir, "cb"), Path.Combine(m_dir, "b.cuix"));
            XmlElement root = run(Path.Combine(m_dir, "a.cuix"), Path.Combine(m_dir, "b.cuix")).DocumentElement;
            // The menu item is compared property by property, so the rename appears as a
            // DifferentValue for Name, with base and modified values, under the PopMenuItems list.
            XmlNode value = root.SelectSingleNode("//ListCompareDifference[@Name='PopMenuItems']//DifferentValue[@Name='Name']");
            Assert.Equal("Line", value["BaseValue"].InnerText);
            Assert.Equal("PLine", value["ModifiedValue"].InnerText);
            XmlNode count = root.SelectSingleNode("//ListCompareDifference[@Name='RibbonPanelSourceReferences']/CountDifferent");
            Assert.Equal("2", count["ModifiedCount"].InnerText);
        }

        [Fact]
        public void Cui_PropertySetOnlyInTheReferenceIsReported()
        {
            // Name is absent in the base and set only in the reference; it is still reported, with
            // the reference value as ModifiedValue.
            string a = write("a.cui", "<CustomizationSection><PopMenuItem ElementID=\"ID_Line\" /></CustomizationSection>");
            string b = write("b.cui", "<CustomizationSection><PopMenuItem ElementID=\"ID_Line\" Name=\"Line\" /></CustomizationSection>");
            XmlNode value = run(a, b).DocumentElement.SelectSingleNode("//DifferentValue[@Name='Name']");
            Assert.Equal("Line", value["ModifiedValue"].InnerText);
        }

        [Fact]
        public void Collections_MatchItemsInAnyOrder()
        {
            // Against x,y,a, the order a,x,y counts as the same. Against y,x,c, x and y match
            // regardless of position, a is reported as removed and c as added.
            CollectionProperty a = new CollectionProperty("Set", new List<string> { "x", "y", "a" });
            ICompareResult reordered = CompareObjectGenerator.GetCompareObject(a, new CollectionProperty("Set", new List<string> { "a", "x", "y" })).Compare();
            Assert.True(reordered.IsSame());
            CollectionObjectsCompareResult changed = (CollectionObjectsCompareResult)CompareObjectGenerator.GetCompareObject(a, new CollectionProperty("Set", new List<string> { "y", "x", "c" })).Compare();
            Assert.Equal("a", changed.RemovedObjects[0].GetBriefString());
            Assert.Equal("c", changed.AddedObjects[0].GetBriefString());
        }

        [Fact]
        public void ArgsMustBeExistingPathsOfOneKind()
        {
            // A .cui paired with a .cuix is rejected as two different kinds, a reference path that
            // does not exist is rejected, and an existing directory is typed as Folder.
            string cui = write("a.cui", "<CustomizationSection/>"), cuix = write("a.cuix", "x");
            Assert.False(new CPCompare(cui, cuix).IsCompareArgValid());
            Assert.False(new CPCompare(cui, Path.Combine(m_dir, "none.cui")).IsCompareArgValid());
            Assert.Equal(CPCompare.CompareType.Folder, CPCompare.GetInputType(m_dir));
        }
    }
}
