/*
 * Defines two commands, a modal form with a name box and an OK button and a Yes/No/Cancel message
 * box whose default is No, and runs them in the host session. A DialogHandler callback can fill
 * and close the form itself; with no handler, the lines given to Run after the command name answer
 * the prompts, and the tests check the written output.
 */
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.Runtime;
using Xunit;

namespace Tests.HostStart
{
    public class DialogTests
    {
        [Fact]
        public void ModalDialogIsDrivenByTheHookOrByTypedLines()
        {
            CadHost.Host.Reset();
            CadHost.Host.Load(typeof(DialogTests).Assembly);
            CadHost.Host.DialogHandler = form =>
            {
                form.Controls.Find("name", true)[0].Text = "Walls";
                ((Button)form.Controls.Find("ok", true)[0]).PerformClick();
                return false;
            };
            Assert.Contains("OK Walls", CadHost.Host.Run("TSTDIALOG"));

            CadHost.Host.DialogHandler = null;
            // Typed lines set the control named name and press ok, and the prompt lists controls
            // such as name TextBox.
            var output = CadHost.Host.Run("TSTDIALOG", "name=Doors", "click ok");
            Assert.Contains("name TextBox", output);
            Assert.Contains("OK Doors", output);
            // One empty line closes the form without OK, so the result written is Cancel.
            Assert.Contains("Cancel", CadHost.Host.Run("TSTDIALOG", ""));
        }
    }

    public class MessageBoxTests
    {
        [Fact]
        public void AMessageBoxIsAnsweredByATypedButtonOrEnterForTheDefault()
        {
            CadHost.Host.Reset();
            CadHost.Host.Load(typeof(DialogTests).Assembly);
            // c answers Cancel; the empty line takes the default button, which the prompt shows in
            // angle brackets.
            var output = CadHost.Host.Run("TSTMSGBOX", "c", "TSTMSGBOX", "");
            Assert.Contains("Yes/No/Cancel <No>", output);
            Assert.Contains("Answer Cancel", output);
            Assert.Contains("Answer No", output);
        }
    }

    public class DialogTestCommands
    {
        [CommandMethod("TSTMSGBOX")]
        public static void ShowMessageBox() => Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\nAnswer " +
            MessageBox.Show("Save?", "Test", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) + "\n");

        [CommandMethod("TSTDIALOG")]
        public static void ShowDialog()
        {
            using (var form = new Form { Text = "Test" })
            {
                var name = new TextBox { Name = "name" };
                var ok = new Button { Name = "ok", Text = "OK", DialogResult = DialogResult.OK, Top = 30 };
                form.Controls.Add(name);
                form.Controls.Add(ok);
                var result = Application.ShowModalDialog(form);
                Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n" + result + " " + name.Text + "\n");
            }
        }
    }
}
