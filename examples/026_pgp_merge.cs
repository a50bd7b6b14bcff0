// Part 026: merge the command aliases (.pgp) of an older release into the new release's file with
// PGPFileMigrator.MigrateFile: aliases the new file already has stay, the others are appended.
using System.IO;
using Autodesk.AutoCAD.CustomMigrator;

string dir = Path.Combine(Path.GetTempPath(), "026-pgp-example");
var folder = Directory.CreateDirectory(dir);
string oldPgp = Path.Combine(dir, "old.pgp"), newPgp = Path.Combine(dir, "new.pgp");
File.WriteAllText(oldPgp, "; aliases of the old release\nLINE,      *L\nCIRCLE,    *C\nMYCOPY,    *MC\n");
File.WriteAllText(newPgp, "; aliases of the new release\nLINE,      *L\nARC,       *A\n");

var added = new PGPFileMigrator().MigrateFile(oldPgp, newPgp);

System.Console.WriteLine("added: " + string.Join(", ", added.ToStringArray()));
System.Console.Write(File.ReadAllText(newPgp));
Directory.Delete(dir, true);
