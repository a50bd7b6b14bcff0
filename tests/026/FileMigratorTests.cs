/*
 * Merges a source alias (PGP) or hatch pattern (PAT) file into a destination file written in a
 * sandbox folder. Each test checks both the names MigrateFile reports as added and the
 * destination's resulting lines.
 */
using System.IO;
using Autodesk.AutoCAD.CustomMigrator;
using Xunit;

namespace Tests.P026
{
    public class FileMigratorTests
    {
        [Fact]
        public void PgpMergeKeepsDestinationAliasesAndAppendsNewOnes()
        {
            using (var box = new Sandbox())
            {
                string src = box.File("src.pgp", "; old aliases\nLINE,      *L\nCIRCLE,    *C\nARC,       *AA\nX, *Y, *Z\n");
                string dest = box.File("dest.pgp", "LINE,      *L\nARC,       *A\n");

                var added = new PGPFileMigrator().MigrateFile(src, dest);

                // LINE is the same on both sides; CIRCLE is new; ARC's alias differs and is added
                // after the destination's own, which stays; the three-field line is not an alias.
                Assert.Equal(new[] { "CIRCLE", "ARC" }, added.ToStringArray());
                // Appended lines follow one blank line after the destination's own lines, and
                // their spacing differs from the source's.
                Assert.Equal(new[] { "LINE,      *L", "ARC,       *A", "", "CIRCLE,      *C", "ARC,      *AA" },
                    File.ReadAllLines(dest));
            }
        }

        [Fact]
        public void PatMergeAppendsOnlyPatternsTheDestinationLacks()
        {
            using (var box = new Sandbox())
            {
                string src = box.File("src.pat", "*SOLID, Solid fill\n45, 0,0, 0,.125\n*MINE, My hatch\n0, 0,0, 0,1\n90, 0,0, 0,1\n");
                // The destination's "*solid" matches "*SOLID" despite the case difference, so only
                // MINE and its two definition lines are appended.
                string dest = box.File("dest.pat", "*solid, Solid fill\n45, 0,0, 0,.125\n");

                var added = new PATFileMigrator().MigrateFile(src, dest);

                Assert.Equal(new[] { "MINE" }, added.ToStringArray());
                Assert.Equal(new[] { "*solid, Solid fill", "45, 0,0, 0,.125", "", "*MINE, My hatch", "0, 0,0, 0,1", "90, 0,0, 0,1" },
                    File.ReadAllLines(dest));
            }
        }
    }
}
