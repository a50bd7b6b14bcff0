/*
 * Runs the VIEWTRANSITIONS options dialog through DialogHandler, operating its slider,
 * frames-per-second box and buttons as a user would. The tests check what the next opening shows
 * and the VTDURATION and VTFPS system variables. One test confirms that OK stores the settings and
 * Cancel does not. The other confirms that a frame rate outside 1 to 30 is refused with one
 * message box and the dialog left open.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.AcViewTransitionsUi;
using Xunit;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests.P039
{
    using Host = CadHost.Host;

    public class OptionsFormTests
    {
        static Control C(Form f, string name) => f.Controls.Find(name, true)[0];

        // As the user: drag the slider, type into the box, then click a button (focus moves, the box validates).
        static void Drag(Form f, string name, int value)
        {
            var t = (TrackBar)C(f, name);
            t.Value = value;
            // Setting Value alone does not raise Scroll, so the protected OnScroll is invoked to
            // give the form the notification a drag would.
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(t, new object[] { EventArgs.Empty });
        }

        static void Type(Form f, string name, string text) { C(f, name).Focus(); C(f, name).Text = text; }

        /// <summary>
        /// Focusing the button first makes the text box lose focus and validate. The click happens
        /// only if focus actually reached the button, so an entry refused by validation also blocks
        /// the click.
        /// </summary>
        static void Click(Form f, string name) { var b = (Button)C(f, name); b.Focus(); if (f.ActiveControl == b) b.PerformClick(); }

        [Fact]
        public void OkStoresTheSettingsCancelKeepsThem()
        {
            Host.Reset();
            Host.Load(typeof(OptionsForm).Assembly);
            string fps = null, time = null;
            Host.DialogHandler = f => { fps = C(f, "fpsTextBox_").Text; time = C(f, "timeLabel_").Text; Drag(f, "speedTrackBar_", 120); Type(f, "fpsTextBox_", "12"); Click(f, "okButton_"); return false; };
            Host.Run("VIEWTRANSITIONS");
            // The first opening shows 7.0 frames and 750 ms. After OK with the slider at 120, the
            // duration reads 1200 ms on reopening and in VTDURATION.
            Assert.Equal("7.0", fps);
            Assert.Equal("750 ms", time);

            Host.DialogHandler = f => { Drag(f, "speedTrackBar_", 30); Type(f, "fpsTextBox_", "20"); Click(f, "cancelButton_"); return false; };
            // Cancel after changing both values leaves the settings stored by the previous OK.
            Host.Run("VIEWTRANSITIONS");

            int speed = 0;
            Host.DialogHandler = f => { fps = C(f, "fpsTextBox_").Text; time = C(f, "timeLabel_").Text; speed = ((TrackBar)C(f, "speedTrackBar_")).Value; return false; };
            Host.Run("VIEWTRANSITIONS");
            Assert.Equal("12.0", fps);
            Assert.Equal("1200 ms", time);
            Assert.Equal(120, speed);
            Assert.Equal(1200, Convert.ToInt32(CoreApp.GetSystemVariable("VTDURATION")));
        }

        [Fact]
        public void FramesOutsideOneToThirtyAreRefused()
        {
            Host.Reset();
            Host.Load(typeof(OptionsForm).Assembly);
            bool closed = true;
            int boxes = 0;
            Host.DialogHandler = f =>
            {
                // Any form other than the options dialog is the message box reporting the bad
                // value; it is counted and answered.
                if (!(f is OptionsForm)) { boxes++; return true; }
                Type(f, "fpsTextBox_", "45");
                Click(f, "okButton_");
                closed = !f.Visible;
                return false;
            };
            var output = Host.Run("VIEWTRANSITIONS");
            Assert.Contains("Frames per second must be a number from 1 to 30.", output);
            Assert.Equal(1, boxes);
            Assert.False(closed);
            // VTFPS keeps its initial 7 because 45 was never accepted.
            Assert.Equal(7.0, Convert.ToDouble(CoreApp.GetSystemVariable("VTFPS")));
        }
    }
}
