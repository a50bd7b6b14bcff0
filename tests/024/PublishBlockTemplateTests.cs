/*
 * Runs PUBLISHBLOCKTEMPLATE on temporary drawings and checks the block lists it fills and the .dxe
 * template it saves. The constructor writes valves.dwg, pumps.dwg and a non-drawing notes.txt into
 * a fresh folder, resets the host, opens valves.dwg and loads the dialog assembly; Dispose removes
 * the folder. Most tests set a DialogHandler that clicks Add on the main dialog, where OtherForms
 * answers the file dialog with pumps.dwg and notes.txt, then clicks Scan and reads the lists.
 * Other tests type control actions as prompt lines instead. On Unix the static constructor loads a
 * native library once, before any test runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Autodesk.AutoCAD.AcDxPublishUi;
using CadHost;
using Xunit;

namespace Tests.P024
{
    /// <summary>PUBLISHBLOCKTEMPLATE at the host stand-in's prompt, started on valves.dwg (block VALVE with attributes
    /// SIZE and MAKER, unused block NOTE); pumps.dwg holds PUMP (attribute POWER) and FRAME (no attributes). The
    /// drawings are plain drawing text. The dialogs, the file dialog and the message boxes go through
    /// Host.DialogHandler.</summary>
    public class PublishBlockTemplateTests : IDisposable
    {
        /// <summary>
        /// The folder is unique to each instance, and xUnit makes a new instance per test, so every
        /// test has its own files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p024-" + Guid.NewGuid().ToString("N"));

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string fileName, int flags);

        static PublishBlockTemplateTests()
        {
            // The runner runs a shadow copy of the part, away from out/, where its .dll.config finds the
            // user32 stand-in: load it from out/ first, so the part's load by name finds it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                string outDir = Path.GetDirectoryName(new Uri(typeof(ExListView).Assembly.CodeBase).LocalPath);
                dlopen(Path.Combine(outDir, "libwinuser.so"), 0x102 /* RTLD_NOW | RTLD_GLOBAL */);
            }
        }

        public PublishBlockTemplateTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "valves.dwg"),
                "10 BlockTableRecord Name=VALVE\n11 BlockTableRecord Name=NOTE\n" +
                "20 BlockReference BlockTableRecord=10 Position=0,0,0\n21 AttributeReference Owner=20 Tag=SIZE TextString=DN50\n" +
                "22 AttributeReference Owner=20 Tag=MAKER TextString=Acme\n");
            File.WriteAllText(Path.Combine(dir, "pumps.dwg"),
                "10 BlockTableRecord Name=PUMP\n11 BlockTableRecord Name=FRAME\n" +
                "20 BlockReference BlockTableRecord=10 Position=0,0,0\n21 AttributeReference Owner=20 Tag=POWER TextString=5kW\n" +
                "22 BlockReference BlockTableRecord=11 Position=5,5,0\n");
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a drawing");
            Host.Reset();
            Host.OpenDrawing(Path.Combine(dir, "valves.dwg"));
            Host.Load(typeof(BlockTemplateDialogMgr).Assembly);
        }

        public void Dispose()
        {
            // An IOException is ignored so that a file still held open does not fail the test
            // during cleanup.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Single throws when the name matches no control or more than one.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// The items are sorted so assertions compare fixed arrays; with checkedOnly, only checked
        /// items are returned.
        /// </summary>
        private static string[] Items(Form form, string list, bool checkedOnly = false) =>
            Find<ListView>(form, list).Items.Cast<ListViewItem>().Where(i => !checkedOnly || i.Checked).Select(i => i.Text).OrderBy(t => t).ToArray();

        private static void Click(Form form, string button) => Find<Button>(form, button).PerformClick();

        /// <summary>Answers the file dialog (Mono's: its second combo box is the file name) and message boxes.</summary>
        private bool OtherForms(Form form, Action<string> message)
        {
            // Message boxes are recognised by type name. Their text is read from the private field
            // msgbox_text and handed to the callback.
            if (form.GetType().Name == "MessageBoxForm")
            {
                message((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                return true;
            }
            // Any other form is taken to be the file dialog. Both files go into one entry as
            // quoted names, a multiple selection, and notes.txt is expected to be refused with a
            // message box.
            var combos = All(form).OfType<ComboBox>().ToList();
            combos[1].Text = "\"" + Path.Combine(dir, "pumps.dwg") + "\" \"" + Path.Combine(dir, "notes.txt") + "\"";
            All(form).OfType<Button>().First(b => b.Text == "Open").PerformClick();
            return true;
        }

        /// <summary>
        /// Flattens the control tree depth first, each parent before its children, so nested combo
        /// boxes and buttons are found too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        [Fact]
        public void AddingBothDrawingsScanningAndSavingOneCheckedBlockWritesTheTemplate()
        {
            string refused = null;
            string[] blocks = null, properties = null;
            Host.DialogHandler = form =>
            {
                // The forms other than the main dialog are the file dialog and the refusal box,
                // whose message is stored in refused.
                if (!(form is PublishBlockTemplateDialog)) return OtherForms(form, m => refused = m);
                Click(form, "AddButton");
                // The two drawings are valves.dwg and the added pumps.dwg, since notes.txt was
                // turned away.
                Assert.Equal(2, Find<ListView>(form, "BlkSrcDwgsListView").Items.Count);
                Click(form, "ScanBlksButton");
                blocks = Items(form, "BlksListView");
                properties = Items(form, "BlkPropsListView");
                // Only VALVE and only SIZE are checked, so the template must leave out MAKER and
                // PUMP.
                foreach (ListViewItem item in Find<ListView>(form, "BlksListView").Items) item.Checked = item.Text == "VALVE";
                foreach (ListViewItem item in Find<ListView>(form, "BlkPropsListView").Items) item.Checked = item.Text == "SIZE";
                Click(form, "BlkTmplSaveButton");
                return false;
            };
            // The second line answers the save prompt. The .dxe extension is added to the typed
            // name, so the template is written as valves.dxe.
            Host.Run("PUBLISHBLOCKTEMPLATE", Path.Combine(dir, "valves"));

            Assert.Equal("Only drawing files (*.dwg) can be added. Other files were not added.", refused);
            // Only referenced blocks are listed: NOTE has no reference in valves.dwg, while FRAME
            // has one in pumps.dwg even though it carries no attributes.
            Assert.Equal(new[] { "FRAME", "PUMP", "VALVE" }, blocks);
            Assert.Contains("SIZE", properties);
            Assert.Contains("MAKER", properties);
            Assert.Contains("POWER", properties);
            Assert.Contains("Layer", properties);
            var template = File.ReadAllText(Path.Combine(dir, "valves.dxe"));
            Assert.Contains("<Type GlobalName=\"VALVE\"", template);
            Assert.Contains("DisplayName=\"SIZE\"", template);
            Assert.DoesNotContain("MAKER", template);
            Assert.DoesNotContain("PUMP", template);
            // The template records the source drawing pumps.dwg by its file name alone, without
            // the folder.
            Assert.Contains("<Drawing>pumps.dwg</Drawing>", template);
        }

        /// <summary>Typed lines: Mono shows the same file dialog form for the second Add. The drawings are picked
        /// in the temporary folder itself, which Mono's file dialog keeps as the next one's start (it must last).</summary>
        [Fact]
        public void TypedLinesAddTwoDrawingsOneAfterTheOtherAndScanBoth()
        {
            // Both files sit directly in the temp folder, named after this test's folder so runs
            // do not collide. The tanks path swaps the word in the pumps path.
            string pumps = Path.Combine(Path.GetTempPath(), Path.GetFileName(dir) + "-pumps.dwg"), tanks = pumps.Replace("pumps", "tanks");
            File.Copy(Path.Combine(dir, "pumps.dwg"), pumps, true);
            File.WriteAllText(tanks, "10 BlockTableRecord Name=TANK\n20 BlockReference BlockTableRecord=10 Position=0,0,0\n");
            try
            {
                // Each line is a control action. "ComboBox2=" types into the file dialog's second
                // combo box, "BlksListView=PUMP,TANK" checks those blocks, and the last line names
                // the template.
                Host.Run("PUBLISHBLOCKTEMPLATE", "click AddButton", "ComboBox2=" + pumps, "click Open", "click AddButton",
                    "ComboBox2=" + tanks, "click Open", "click ScanBlksButton", "BlksListView=PUMP,TANK", "click BlkTmplSaveButton", Path.Combine(dir, "both"));
            }
            finally { File.Delete(pumps); File.Delete(tanks); }
            var template = File.ReadAllText(Path.Combine(dir, "both.dxe"));
            Assert.Contains("<Type GlobalName=\"PUMP\"", template);
            Assert.Contains("<Type GlobalName=\"TANK\"", template);
        }

        [Fact]
        public void ExcludingBlocksWithoutAttributesAndRemovingADrawingNarrowTheLists()
        {
            string[] excluded = null, afterRemove = null;
            // It starts true, so the assertion proves the button became disabled.
            bool saveEnabled = true;
            Host.DialogHandler = form =>
            {
                if (!(form is PublishBlockTemplateDialog)) return OtherForms(form, m => { });
                Click(form, "AddButton");
                Click(form, "ScanBlksButton");
                Find<CheckBox>(form, "ExcludeBlksCheckBox").Checked = true;
                // Setting Checked does not raise Click, so the private click handler is invoked
                // directly to apply the exclusion.
                typeof(PublishBlockTemplateDialog).GetMethod("ExcludeBlksCheckBox_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                excluded = Items(form, "BlksListView");
                var drawings = Find<ListView>(form, "BlkSrcDwgsListView");
                // Selecting pumps.dwg and clicking Remove drops its blocks, leaving only VALVE.
                drawings.Items.Cast<ListViewItem>().Single(i => i.Text.EndsWith("pumps.dwg")).Selected = true;
                Click(form, "RemoveButton");
                afterRemove = Items(form, "BlksListView");
                foreach (ListViewItem item in Find<ListView>(form, "BlksListView").Items) item.Checked = false;
                // With every block unchecked, the save button is expected to be disabled and no
                // template to be written.
                saveEnabled = Find<Button>(form, "BlkTmplSaveButton").Enabled;
                return false;
            };
            Host.Run("PUBLISHBLOCKTEMPLATE");
            Assert.Equal(new[] { "PUMP", "VALVE" }, excluded);
            Assert.Equal(new[] { "VALVE" }, afterRemove);
            Assert.False(saveEnabled);
            Assert.Empty(Directory.GetFiles(dir, "*.dxe"));
        }

        [Fact]
        public void UncheckingOneBlockKeepsThePropertiesTheCheckedBlocksStillHaveChecked()
        {
            string[] properties = null;
            Host.DialogHandler = form =>
            {
                if (!(form is PublishBlockTemplateDialog)) return OtherForms(form, m => { });
                Click(form, "AddButton");
                Click(form, "ScanBlksButton");
                // Unchecking VALVE leaves the pumps.dwg blocks checked, so POWER and the shared
                // Layer property must stay checked.
                Find<ListView>(form, "BlksListView").Items["VALVE"].Checked = false;
                properties = Items(form, "BlkPropsListView", true);
                return false;
            };
            Host.Run("PUBLISHBLOCKTEMPLATE");
            Assert.Contains("Layer", properties);
            Assert.Contains("POWER", properties);
        }

        [Fact]
        public void SavingWithoutOpeningOptionsAddsTheDefaultsToTheScanFlag()
        {
            // The typed actions scan and save without opening the options. The value 21 is the
            // scan flag 16 plus the options 4 and 1, as the comment in the next test names them.
            Host.Run("PUBLISHBLOCKTEMPLATE", "click ScanBlksButton", "click BlkTmplSaveButton", Path.Combine(dir, "plain"));
            Assert.Contains("ExtractFlags=\"21\"", File.ReadAllText(Path.Combine(dir, "plain.dxe")));
        }

        [Fact]
        public void OptionsChosenInTheOptionsDialogAreSavedInsteadOfTheDefaults()
        {
            Host.DialogHandler = form =>
            {
                // The options dialog opens from the main dialog's Options click, so this branch
                // runs nested inside the other one. Every option is expected to start checked.
                if (form is PublishBlockTemplateOptionsDialog)
                {
                    var options = Find<ListView>(form, "BlkSettingsListView");
                    Assert.All(options.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
                    options.Items.Cast<ListViewItem>().Single(i => i.Text == "Include nested blocks").Checked = false;
                    Click(form, "BlkTmplOptsOkButton");
                    return true;
                }
                Click(form, "ScanBlksButton");
                Click(form, "BlkTmplOptsButton");
                Click(form, "BlkTmplSaveButton");
                return false;
            };
            // This time the typed name already ends in .dxe, and the file is read back under that
            // same name.
            Host.Run("PUBLISHBLOCKTEMPLATE", Path.Combine(dir, "opts.dxe"));
            var template = File.ReadAllText(Path.Combine(dir, "opts.dxe"));
            // the scan's flag (16) stays and only the xref option (4) is on: nested blocks (1) were unchecked
            Assert.Contains("ExtractFlags=\"20\"", template);
        }
    }
}
