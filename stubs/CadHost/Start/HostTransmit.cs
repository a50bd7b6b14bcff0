// Part of the host stand-in (not the real host): the host's QSAVE and -ETRANSMIT commands (with the command
// events the host raises for them), and the host's machine registry values read from a .reg file at the start
// (CADHOST_REGISTRY), as a program's installed registry settings are there when the host starts.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Autodesk.AutoCAD.DatabaseServices;

namespace CadHost
{
    public static partial class Host
    {
        /// <summary>QSAVE: saves the drawing to its file (asks a name when it has none).</summary>
        private static void QSave()
        {
            var doc = Document;
            try
            {
                var name = doc.Database.Filename;
                if (string.IsNullOrEmpty(name))
                {
                    var r = doc.Editor.GetString(new Autodesk.AutoCAD.EditorInput.PromptStringOptions("File name") { AllowSpaces = true });
                    if (r.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK || r.StringResult.Trim().Length == 0) { Raise(() => doc.RaiseCommandCancelled("QSAVE")); return; }
                    name = r.StringResult.Trim().Trim('"');
                }
                doc.Database.SaveAs(name, DwgVersion.Current);
                systemVariables["DBMOD"] = (short)0;
            }
            catch (System.Exception e)
            {
                Write("\n; error: " + Inner(e).Message + "\n");
                Raise(() => doc.RaiseCommandFailed("QSAVE"));
                return;
            }
            Raise(() => doc.RaiseCommandEnded("QSAVE"));
        }

        /// <summary>-ETRANSMIT: "Create" packs the saved drawing file and the files of its external references into
        /// a zip file (each at the package's top, under its own name).</summary>
        private static void Transmit()
        {
            var doc = Document;
            // As at the host's prompt, a space ends the option: the rest of the line answers the next prompt.
            var option = doc.Editor.GetString(new Autodesk.AutoCAD.EditorInput.PromptStringOptions("Enter an option [Create transmittal package/Report only]") { AllowSpaces = true });
            if (option.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK) { Raise(() => doc.RaiseCommandCancelled("-ETRANSMIT")); return; }
            var words = option.StringResult.Trim().Split(new[] { ' ' }, 2);
            if (words.Length > 1) queued.AddFirst(words[1].Trim());
            var keyword = words[0].TrimStart('_');
            if (!"Create".StartsWith(keyword, StringComparison.OrdinalIgnoreCase) || keyword.Length == 0)
            {
                Write("\nOnly a transmittal package can be created here.\n");
                Raise(() => doc.RaiseCommandCancelled("-ETRANSMIT"));
                return;
            }
            var file = doc.Editor.GetString(new Autodesk.AutoCAD.EditorInput.PromptStringOptions("Package file name") { AllowSpaces = true });
            if (file.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK || file.StringResult.Trim().Length == 0) { Raise(() => doc.RaiseCommandCancelled("-ETRANSMIT")); return; }
            try
            {
                var drawing = doc.Database.Filename;
                if (string.IsNullOrEmpty(drawing) || !File.Exists(drawing)) throw new FileNotFoundException("the drawing is not saved", drawing);
                var files = new List<string> { drawing };
                files.AddRange(CollaborationProxy.ReferenceFiles(doc.Database));
                using (var zip = ZipFile.Open(file.StringResult.Trim().Trim('"'), ZipArchiveMode.Create))
                {
                    foreach (var f in files)
                        if (File.Exists(f)) zip.CreateEntryFromFile(f, FileName(f));
                }
            }
            catch (System.Exception e)
            {
                Write("\n; error: " + Inner(e).Message + "\n");
                Raise(() => doc.RaiseCommandFailed("-ETRANSMIT"));
                return;
            }
            Raise(() => doc.RaiseCommandEnded("-ETRANSMIT"));
        }

        /// <summary>Raises a command event; a handler's exception is printed, as the host reports it.</summary>
        private static void Raise(Action raise)
        {
            try { raise(); }
            catch (System.Exception e) { Write("\n; error: " + Inner(e).GetType().Name + ": " + Inner(e).Message + "\n"); }
        }

        /// <summary>The name after the last separator of either kind (the host's paths use backslashes).</summary>
        private static string FileName(string path) => path.Substring(Math.Max(path.LastIndexOf('\\'), path.LastIndexOf('/')) + 1);

        /// <summary>Reads the values of a .reg text file into the stand-in's registry: "[HKEY_LOCAL_MACHINE\key]" lines
        /// open a key, "\"name\"=\"text\"" and "\"name\"=dword:hex" lines set its values.</summary>
        public static void ImportRegistryFile(string path)
        {
            Autodesk.AutoCAD.Runtime.RegistryKey key = null;
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    var name = line.Substring(1, line.Length - 2);
                    int slash = name.IndexOf('\\');
                    var root = slash < 0 ? name : name.Substring(0, slash);
                    var rest = slash < 0 ? "" : name.Substring(slash + 1);
                    var hive = root == "HKEY_LOCAL_MACHINE" ? Autodesk.AutoCAD.Runtime.Registry.LocalMachine
                        : root == "HKEY_CURRENT_USER" ? Autodesk.AutoCAD.Runtime.Registry.CurrentUser : null;
                    key = hive?.CreateSubKey(rest);
                }
                else if (key != null && line.StartsWith("\"") && line.Contains("="))
                {
                    int eq = line.IndexOf("\"=", 1, StringComparison.Ordinal);
                    if (eq < 0) continue;
                    var name = line.Substring(1, eq - 1);
                    var value = line.Substring(eq + 2);
                    if (value.StartsWith("dword:")) key.SetValue(name, Convert.ToInt32(value.Substring(6), 16));
                    else key.SetValue(name, value.Trim('"').Replace("\\\\", "\\"));
                }
            }
        }
    }
}
