/*
 * Checks the runtime's static helpers: fraction and number formatting, small math functions, DPI
 * conversion, splitting a level-of-detail suffix off file names, and matching partial paths. The
 * last test builds a real tree under the temp folder, so resolving relative names against the
 * document folder, the project workspace and library paths hits the file system.
 */
using System;
using System.IO;
using Autodesk.iLogic.Runtime;
using Inventor;
using Xunit;

namespace Tests.P012
{
    public class HelperTests
    {
        [Fact]
        public void FractionsAndNumbers()
        {
            Assert.Equal("2 3/8", MathString.FormatAsFraction(2.375));
            Assert.Equal("-2 3/8", MathString.FormatAsFraction(-2.375));
            Assert.Equal("1/2", MathString.FormatAsFraction(0.5));
            // A value within a tiny distance of a whole number is printed as that whole number.
            Assert.Equal("3", MathString.FormatAsFraction(2.99999999));
            // With a second argument of 2, a value with no exact fraction is expected as 0.33,
            // formatted by the current culture.
            Assert.Equal(0.33.ToString(), MathString.FormatAsFraction(1.0 / 3, 2));
            // 2.3 / 0.125 = 18.4 rounds to 18, and 18 × 0.125 = 2.25. Rounding up by quarters
            // gives 9.2 → 10 → 2.5. Rounding down by halves gives 4.6 → 4 → 2.
            Assert.Equal("2 1/4", MathString.RoundToFraction(2.3, 0.125, RoundingMethod.Round));
            Assert.Equal("2 1/2", MathString.RoundToFraction(2.3, 0.25, RoundingMethod.RoundUp));
            Assert.Equal("2", MathString.RoundToFraction(2.3, 0.5, RoundingMethod.RoundDown));
            // A factor of 0.2 is refused.
            Assert.StartsWith("Function 'RoundToFraction' does not support fractionFactor = ",
                Assert.Throws<ArgumentException>(() => MathString.RoundToFraction(2.3, 0.2, RoundingMethod.Round)).Message);
            // A comma and a point are both read as the decimal separator, and null gives 0.
            Assert.Equal(1.5, MathString.CDblAny("1,5"));
            Assert.Equal(2.25, MathString.CDblAny("2.25"));
            Assert.Equal(0.0, MathString.CDblAny(null));
            Assert.Equal(0, LmiMath.Sign0(-3));
            Assert.Equal(7.0, LmiMath.MaxOfMany(3, 7, 5));
            // With no arguments the result is 0.
            Assert.Equal(0.0, LmiMath.MinOfMany());
            // A difference equal to the tolerance still counts as equal.
            Assert.True(LmiMath.EqualWithinTolerance(1.0, 1.5, 0.5));
            // 5 × 120 / 96 = 6.25, which gives 6 pixels.
            Assert.Equal(6, DpiConverter.DipToPixels(5, 120.0));
            // Each dimension is divided by its own factor: 100 / 1.25 = 80 and 50 / 1.25 = 40.
            Assert.Equal(new System.Drawing.Size(80, 40), new DpiConverter(new[] { 1.25, 1.25 }).SizeToDip(new System.Drawing.Size(100, 50)));
        }

        [Fact]
        public void FileNamesWithLodSuffixAndPartialPaths()
        {
            Assert.Equal("C:\\a.iam", FileUtil.SplitInventorFileName("C:\\a.iam<Default>", out string lod));
            Assert.Equal("<Default>", lod);
            // Without an opening angle bracket, the name is returned whole and the suffix comes
            // out null.
            Assert.Equal("a>", FileUtil.SplitInventorFileName("a>", out lod));
            Assert.Null(lod);
            var withLod = new FileNameWithLod("b.ipt<Big>");
            Assert.Equal("b.ipt", withLod.FileName);
            Assert.Equal("b.ipt<Big>", withLod.ConcatenatedName);

            var server = new InventorServerObject();
            // The extension check ignores case and the suffix. A name without an extension, or
            // with the extension dwg, is refused.
            Assert.True(FileUtil.IsInventorFilename("C:\\x\\A.IPT<Rep>", server));
            Assert.False(FileUtil.IsInventorFilename("a.txt", server));
            Assert.False(FileUtil.IsInventorFilename("a", server));
            Assert.False(FileUtil.IsInventorFilename("/tmp/none.dwg", server));

            // The partial path must match whole path parts at the end of the full name, and its
            // extension may be left off. That is why Assembly.iam doesn't match Some Assembly.iam.
            Assert.True(FileUtil.MatchesPartialPath("Some Assembly.iam", "C:\\A Folder\\Some Assembly.iam"));
            Assert.True(FileUtil.MatchesPartialPath("A Folder\\Some Assembly", "C:\\A Folder\\Some Assembly.iam"));
            Assert.False(FileUtil.MatchesPartialPath("Assembly.iam", "C:\\A Folder\\Some Assembly.iam"));
        }

        [Fact]
        public void RelativeNamesSearchTheDocumentWorkspaceAndLibraries()
        {
            string root = Path.Combine(Path.GetTempPath(), "p012files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "doc"));
            Directory.CreateDirectory(Path.Combine(root, "ws", "sub"));
            Directory.CreateDirectory(Path.Combine(root, "lib"));
            File.WriteAllText(Path.Combine(root, "ws", "sub", "a.ipt"), "");
            File.WriteAllText(Path.Combine(root, "lib", "c.ipt"), "");
            File.WriteAllText(Path.Combine(root, "doc", "c.ipt"), "");
            var server = new InventorServerObject();
            DesignProject project = server.DesignProjectManager.ActiveDesignProject;
            project.WorkspacePath = Path.Combine(root, "ws");
            project.FullFileName = Path.Combine(root, "proj", "p.ipj");
            // The library path is relative to the project file's folder: root/proj/../lib resolves
            // to root/lib.
            project.LibraryPaths.Add(new ProjectPath { Path = Path.Combine("..", "lib") });
            var doc = new AssemblyDocument { FullFileName = Path.Combine(root, "doc", "main.iam") };

            // sub/a.ipt is not under the document's folder, so it is found in the workspace.
            Assert.Equal(Path.Combine(root, "ws", "sub", "a.ipt"), FileUtil.AbsoluteFileNameRelativeToDoc(Path.Combine("sub", "a.ipt"), doc, server, true));
            // c.ipt exists both beside the document and in the library, and the document folder
            // wins.
            Assert.Equal(Path.Combine(root, "doc", "c.ipt"), FileUtil.AbsoluteFileNameRelativeToDoc("c.ipt", doc, server, true));
            // Candidates are listed in the order document folder, workspace, libraries, with the
            // suffix kept. ws/c.ipt is listed although no such file exists.
            Assert.Equal(new[] { Path.Combine(root, "doc", "c.ipt<R>"), Path.Combine(root, "ws", "c.ipt<R>"), Path.Combine(root, "lib", "c.ipt<R>") },
                FileUtil.GetRelativeFileNames("c.ipt<R>", doc, server));
            // A name found nowhere comes back unchanged.
            Assert.Equal("missing.ipt", FileUtil.AbsoluteFileNameRelativeToDoc("missing.ipt", doc, server, true));
            Assert.Equal(Path.Combine(root, "doc", "new.ipt"), FileUtil.NewFileNameRelativeToDoc("new.ipt", doc));
            // The suffix is stripped before the existence check.
            Assert.True(FileUtil.InventorFileExists(Path.Combine(root, "lib", "c.ipt") + "<R>"));
            Directory.Delete(root, true);
        }
    }
}
