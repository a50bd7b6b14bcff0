// Stand-in for the host's in-place edit box (rename an item where it is shown): not the real host.
// BeginEdit shows it over the item; Enter or leaving it asks the updater whether the text is valid and hands it
// on; Escape drops the edit.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Internal.Forms
{
    public class InPlaceEditControl : TextBox
    {
        private readonly IInPlaceEditUpdater updater;
        private bool ending;

        public InPlaceEditControl(IInPlaceEditUpdater updater)
        {
            this.updater = updater;
            Visible = false;
        }

        public string OriginalText { get; private set; }

        public void BeginEdit(Rectangle bounds, string text)
        {
            OriginalText = text;
            Bounds = bounds;
            Text = text;
            Visible = true;
            Focus();
            SelectAll();
        }

        /// <summary>Ends the edit: commit hands a valid text to the updater; an invalid one keeps the box open.</summary>
        public bool EndEdit(bool commit)
        {
            if (!Visible || ending) return false;
            ending = true;
            try
            {
                if (commit)
                {
                    if (!updater.IpeIsValidText(this, Text))
                    {
                        if (Text.Trim() != (OriginalText ?? "").Trim()) return false;
                        commit = false;
                    }
                    else updater.IpeUpdateText(this, Text);
                }
                Visible = false;
                return commit;
            }
            finally { ending = false; }
        }

        protected override bool IsInputKey(Keys keyData) =>
            keyData == Keys.Enter || keyData == Keys.Escape || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { EndEdit(true); e.Handled = true; return; }
            if (e.KeyCode == Keys.Escape) { EndEdit(false); e.Handled = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            EndEdit(true);
            base.OnLeave(e);
        }
    }
}
