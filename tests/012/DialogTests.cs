/*
 * Drives the rule API's modal input dialogs from the test's own thread. A WinForms timer on that
 * thread ticks inside the dialog's message loop, finds the dialog, lets the test check and change
 * its controls and close it. The value the dialog call returns is checked afterwards.
 */
using System;
using System.Windows.Forms;
using Autodesk.iLogic.Runtime;
using Xunit;

namespace Tests.P012
{
    public class DialogTests
    {
        /// <summary>
        /// Runs show() while a timer on the same thread waits for a form of type T, lets act() drive it,
        /// and closes whatever is still open after about 10 seconds.
        /// </summary>
        private static TResult Drive<T, TResult>(Func<TResult> show, Action<T> act) where T : Form
        {
            int ticks = 0;
            bool seen = false;
            // A Forms timer ticks on the thread whose message loop show() runs, so act can use the
            // form's controls directly.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    ticks++;
                    foreach (Form f in Application.OpenForms)
                    {
                        // Because of seen, act runs only once, even if the form stays open on
                        // later ticks.
                        if (f is T form && form.Visible && !seen)
                        {
                            seen = true;
                            act(form);
                            return;
                        }
                    }
                    // 100 ticks of 100 ms give the roughly 10-second limit; after it every open
                    // form is closed, so a dialog act left open can't block show() forever.
                    if (ticks > 100)
                        foreach (Form f in Application.OpenForms)
                            f.Close();
                };
                timer.Start();
                TResult result = show();
                // Stopped before the assertion, so no tick fires after show() has returned.
                timer.Stop();
                // Fails when no visible T appeared before show() returned, for instance when the
                // 10-second close ran first.
                Assert.True(seen, "the dialog was not shown");
                return result;
            }
        }

        [Fact]
        public void InputListBoxShowsTheListAndReturnsTheChosenItem()
        {
            string[] items = { "Steel", "Aluminium", "Brass" };
            object chosen = Drive<InputListBoxDialog, object>(
                () => RunDialogs.InputListBox("Pick a material", items, "Aluminium"),
                form =>
                {
                    Assert.Equal("Pick a material", form.Text);   // the title falls back to the prompt
                    Assert.Equal("List", form.Label1.Text);       // from Properties.Resources
                    Assert.Equal(3, form.ListBox1.Items.Count);
                    // The default argument preselects the equal item.
                    Assert.Equal("Aluminium", form.ListBox1.SelectedItem);
                    form.ListBox1.SelectedItem = "Brass";
                    // OK returns the item selected at that moment, not the default.
                    form.OK_Button.PerformClick();
                });
            Assert.Equal("Brass", chosen);

            // A number default selects the item of equal value; closing without OK returns null.
            object none = Drive<InputListBoxDialog, object>(
                () => RunDialogs.InputListBox("Size", new object[] { 1.5, 2.0 }, 2, "Sizes", "mm"),
                form =>
                {
                    // The int default 2 selects the double 2.0, so the match is by value.
                    Assert.Equal(2.0, form.ListBox1.SelectedItem);
                    // The last argument becomes the label text.
                    Assert.Equal("mm", form.Label1.Text);
                    form.Close();
                });
            Assert.Null(none);
        }

        [Fact]
        public void InputRadioBoxReturnsWhetherTheFirstButtonIsChecked()
        {
            // Checking the second radio button unchecks the first, so OK returns false.
            bool first = Drive<GenericRadioButtonBox, bool>(
                () => RunDialogs.InputRadioBox("Which side?", "Left", "Right", true, "Side"),
                form =>
                {
                    Assert.Equal("Side", form.Text);
                    form.RadioButton2.Checked = true;
                    Assert.False(form.RadioButton1.Checked);
                    form.OK_Button.PerformClick();
                });
            Assert.False(first);
            // Equal labels are refused with an ArgumentException that quotes the label.
            Assert.Equal("RadioBox labels Button1Label and Button2Label must be unique: both are 'Same'.",
                Assert.Throws<ArgumentException>(() => RunDialogs.InputRadioBox("?", "Same", "Same")).Message);
        }
    }
}
