using System;
using System.ComponentModel;
using System.Windows.Forms;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;
using HelpProvider = Autodesk.AutoCAD.Internal.Forms.HelpProvider;

namespace Autodesk.AutoCAD.RecoverAll
{
    public partial class ProgressDialog : System.Windows.Forms.Form
    {
        private HelpProvider helpProvider_;

        public ProgressDialog()
        {
            InitializeComponent();

            helpProvider_ = new HelpProvider();
            helpProvider_.HelpTopic = "RECOVERALL";
        }

        /// <summary>
        /// current is the 1-based position and total the count. For example, current=3 and total=10
        /// fills the bar to 30%. ProgressBar rejects a Value outside 0..total.
        /// </summary>
        public void UpdateProgress(int current, int total, string filePath)
        {
            string sprogressbarMsg = LocalResources.ProgressFormatText;
            drawingProgress.Text = string.Format(sprogressbarMsg, current, total);
            // LastIndexOf returns -1 when there is no backslash, so the whole string is shown.
            // "C:\a\b.dwg" shows as "b.dwg".
            fileName.Text = filePath.Substring(filePath.LastIndexOf("\\") + 1);  // Show only the file name, not the path (since we show only the name of the xref)

            progressBar.Minimum = 0;
            progressBar.Maximum = total;
            progressBar.Value = current;
            this.Show();
            this.Refresh();
            this.BringToFront();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            // Sets the static flag that RecoverAllXrefs checks before each remaining file.
            RecoverEngine.isCancel = true;
            this.Close();
        }

        private void help_Click(object sender, EventArgs e)
        {
            helpProvider_.InvokeHelp();
        }

        private void ProgressDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                helpProvider_.InvokeHelp();
        }
    }
}
