/*
 * Reads and writes the files a migration touches: the product identity INI, the profile storage
 * XML (.aws), material library files, the summary report log, and localized enum and workspace
 * names. Each file-based test writes its input into a sandbox folder and calls the parser or
 * utility. Where the call writes, the test parses the file again to see what was kept.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.CustomMigrator;
using Xunit;

namespace Tests.P026
{
    public class ParserTests
    {
        /// <summary>
        /// The material browser's state is XML escaped inside an attribute, and it names one user
        /// library, C:\a.adsklib.
        /// </summary>
        private const string Aws =
            "<Profile><Name>Old</Name><Description>D</Description><StorageRoot><AcApData><AdUiTools><ToolsInfo>" +
            "<Tool CLSID='{9278AB26-9620-4FC2-87F1-E4C1187D2EEA}'><MaterialBrowserPaletteSet>" +
            "<MaterialBrowserPalette MaterialBrowserState='&lt;State&gt;&lt;UserLibraries&gt;&lt;Library Path=\"C:\\a.adsklib\"/&gt;&lt;/UserLibraries&gt;&lt;/State&gt;'/>" +
            "</MaterialBrowserPaletteSet></Tool></ToolsInfo></AdUiTools></AcApData></StorageRoot></Profile>";

        [Fact]
        public void IdentityIniGivesTheRootKeyOnlyWhenItHasFiveParts()
        {
            using (var box = new Sandbox())
            {
                // The root key in the other section is ignored, and the spaces around '=' are
                // dropped; the value has five backslash-separated parts.
                string good = box.File("identity.ini", "; product\n[Other]\nProductRegistryRootKey=x\n[ProductIdentity]\nProductRegistryRootKey = Software\\V\\Prod\\R22.0\\ACAD-0001:409\n");
                // This key has only four parts, so it is rejected just like a missing key or a
                // missing file.
                string shortKey = box.File("short.ini", "[ProductIdentity]\nProductRegistryRootKey=Software\\V\\Prod\\R22.0\n");
                string noKey = box.File("none.ini", "[ProductIdentity]\nOther=1\n");

                Assert.Equal(@"Software\V\Prod\R22.0\ACAD-0001:409", IdentityIniParser.GetVerifiedRootKey(good));
                foreach (string bad in new[] { shortKey, noKey, Path.Combine(box.Dir, "missing.ini") })
                {
                    var ex = Assert.Throws<IdentityIniParser.INIException>(() => IdentityIniParser.GetVerifiedRootKey(bad));
                    Assert.Equal(IdentityIniParser.IniProblemType.InvalidFileFormat, ex.Problem);
                }
            }
        }

        [Fact]
        public void ProfileStorageFileSurvivesParseChangeSaveAndParse()
        {
            using (var box = new Sandbox())
            {
                // StorageRoot is empty, so Parse finds no AcApData section until
                // GetAcApDataSection makes one.
                string file = box.File("Profile.aws", "<Profile><Name>Old</Name><Description>D</Description><StorageRoot/></Profile>");
                var parser = new ProfileStorageFileParser(file);
                parser.Parse();
                Assert.Null(parser.AcApDataSection);
                parser.ProfileName = "New";
                var tools = parser.GetAcApDataSection();
                // A second call hands back the same section rather than a new one.
                Assert.Same(tools, parser.GetAcApDataSection());
                parser.Save();

                var again = new ProfileStorageFileParser(file);
                again.Parse();
                Assert.Equal("New", again.ProfileName);
                Assert.Equal("D", again.ProfileDescription);
                // After Save, the created section is read back, while the material browser section
                // stays absent.
                Assert.NotNull(again.AcApDataSection);
                Assert.Null(again.MaterailBrowserSection);
            }
        }

        [Fact]
        public void MaterialLibrariesAreReadAndWrittenInTheProfileStorage()
        {
            using (var box = new Sandbox())
            {
                string aws = box.File("Profile.aws", Aws);
                Assert.Equal(new[] { @"C:\a.adsklib" }, MatLibUtil.GetUserLibrariesFromProfileStorage(aws).Select(l => l.Path));

                var libs = new List<UserMatLibEntry> { new UserMatLibEntry(@"D:\b.adsklib"), new UserMatLibEntry(@"D:\c.adsklib") };
                // Setting replaces the library list inside the escaped state, and the profile's
                // own name survives the rewrite.
                Assert.True(MatLibUtil.SetUserLibrariesToProfileStorage(aws, libs));
                Assert.Equal(new[] { @"D:\b.adsklib", @"D:\c.adsklib" }, MatLibUtil.GetUserLibrariesFromProfileStorage(aws).Select(l => l.Path));
                var check = new ProfileStorageFileParser(aws);
                check.Parse();
                Assert.Equal("Old", check.ProfileName);

                string noBrowser = box.File("Plain.aws", "<Profile><Name>P</Name></Profile>");
                // A file without the material browser gives null on read and false on write.
                Assert.Null(MatLibUtil.GetUserLibrariesFromProfileStorage(noBrowser));
                Assert.False(MatLibUtil.SetUserLibrariesToProfileStorage(noBrowser, libs));

                // Dependencies come from a Bitmap attribute and a File element. The relative one
                // is joined to the sandbox folder and the absolute one is kept, while the Name
                // attribute holding x.txt does not count as a dependency.
                string lib = box.File("my.adsklib", "<Lib><Asset Bitmap='maps/wood.jpg'/><Asset><File>/abs/stone.PNG</File></Asset><Asset Name='x.txt'/></Lib>");
                Assert.Equal(new[] { Path.Combine(box.Dir, "maps/wood.jpg"), "/abs/stone.PNG" },
                    MatLibUtil.GetDependencyFilesFromMatLib(lib).Cast<string>());
                // A missing library file yields an empty list, not null.
                Assert.Empty(MatLibUtil.GetDependencyFilesFromMatLib(lib + ".missing"));
            }
        }

        [Fact]
        public void SummaryReportAddsEachElementOncePerSection()
        {
            var data = new SummaryReportLogData();
            data.AddGeneralXMLElement(SummaryReportLogSection.PGP, LogOperation.Message, SummaryReportLogCategory.Description, "Aliases");
            data.AddGeneralXMLElement(SummaryReportLogSection.PGP, LogOperation.Message, SummaryReportLogCategory.Description, "ALIASES");
            // Three adds to the PGP section leave two elements, so one of them counts as a
            // duplicate.
            data.AddGeneralXMLElement(SummaryReportLogSection.PGP, LogOperation.Message, SummaryReportLogCategory.Error, "Aliases");
            // An empty profile name adds nothing, and the null message below is stored as an empty
            // string.
            data.AddProfileXMLElement("", SummaryReportLogSection.Profiles, LogOperation.Message, SummaryReportLogCategory.Description, "dropped");
            data.AddProfileXMLElement("p1", SummaryReportLogSection.Profiles, LogOperation.Message, SummaryReportLogCategory.Description, null);
            data.AddToolPaletteXMLElement("p1", "scheme", LogOperation.Message, SummaryReportLogCategory.Description, "t");
            // Two identical tool palette adds both stay, unlike in the general section.
            data.AddToolPaletteXMLElement("p1", "scheme", LogOperation.Message, SummaryReportLogCategory.Description, "t");

            Assert.Equal(2, data.GeneralSections.DictLogElements[SummaryReportLogSection.PGP].Count);
            Assert.Equal("", Assert.Single(data.DictProfileSections["p1"].DictLogElements[SummaryReportLogSection.Profiles]).Message);
            Assert.Single(data.DictProfileSections);
            Assert.Equal(2, data.DictToolPaletteSections["p1"].DictLogElements["scheme"].Count);
        }

        [Fact]
        public void LocalizedNamesComeFromThePartsResources()
        {
            Assert.Equal("Plotter PMP", Migrator.GetEnumDescription(typeof(SummaryReportLogSection), SummaryReportLogSection.PMP));
            Assert.Equal("Usage", Migrator.GetEnumDescription(typeof(LogCategory), LogCategory.Usage));
            // A leading "2D " and a case difference still count as the same workspace.
            Assert.True(SpecialHandleUtil.WorkspaceNameEqual("2D Drafting & Annotation", "drafting & annotation"));
            Assert.False(SpecialHandleUtil.WorkspaceNameEqual("3D Modeling", "Drafting & Annotation"));
        }
    }
}
