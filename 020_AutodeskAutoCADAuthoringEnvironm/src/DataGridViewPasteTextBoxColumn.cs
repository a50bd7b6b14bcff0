/*
 * Adds paste interception to a grid text column. Each cell of the column creates the paste editing
 * control, which raises PreviewPaste for both the paste message and the Ctrl+V or Shift+Insert
 * keys. If a handler sets Handled, the text box's own paste is skipped, and the grid can write
 * text back through PasteText.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    /// <summary>
    /// A text column whose editing control tells before a paste (PreviewPaste), so the grid can
    /// paste a block of cells, and can take text pasted by the grid (PasteText).
    /// </summary>
    internal class DataGridViewPasteTextBoxColumn : DataGridViewColumn
    {
        /// <summary>
        /// The cell template decides which cell type, and so which editing control, every row of
        /// this column uses.
        /// </summary>
        public DataGridViewPasteTextBoxColumn() : base(new DataGridViewPasteTextBoxCell())
        {
            // With Programmatic, clicking the header does not sort; sorting is left to code.
            SortMode = DataGridViewColumnSortMode.Programmatic;
        }

        /// <summary>Multi-line text (an MText attribute): the editor takes Enter as a new line.</summary>
        public bool Multiline { get; set; }

        public override object Clone()
        {
            // base.Clone copies only the base column's properties, so Multiline must be copied
            // here or cloned columns would revert to single-line.
            DataGridViewPasteTextBoxColumn col = (DataGridViewPasteTextBoxColumn)base.Clone();
            col.Multiline = Multiline;
            return col;
        }
    }

    internal class DataGridViewPasteTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType => typeof(DataGridViewPasteTextBoxEditingControl);

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call prepares the hosted editing control first, so the settings below apply
            // to the control actually in use.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewPasteTextBoxColumn col = OwningColumn as DataGridViewPasteTextBoxColumn;
            TextBox box = DataGridView.EditingControl as TextBox;
            // The grid may reuse one editing control across cells, so Multiline is set on every
            // initialization, including back to false.
            if (box != null && col != null)
            {
                box.Multiline = col.Multiline;
                box.AcceptsReturn = col.Multiline;
            }
        }
    }

    internal class DataGridViewPasteTextBoxEditingControl : DataGridViewTextBoxEditingControl, IPasteText
    {
        private const int WM_PASTE = 0x0302;

        public event HandledEventHandler PreviewPaste;

        public void PasteText(string text)
        {
            // Replaces the current selection, or inserts at the caret when nothing is selected.
            SelectedText = text;
        }

        protected override void WndProc(ref Message m)
        {
            // Catches pastes that arrive as a message, such as from the context menu; without
            // subscribers the normal paste runs.
            if (m.Msg == WM_PASTE && PreviewPaste != null)
            {
                HandledEventArgs e = new HandledEventArgs(false);
                PreviewPaste(this, e);
                if (e.Handled)
                    return;
            }
            base.WndProc(ref m);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keyboard pastes are caught here before the text box handles them; returning true
            // marks the key as processed.
            if ((keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert)) && PreviewPaste != null)
            {
                HandledEventArgs e = new HandledEventArgs(false);
                PreviewPaste(this, e);
                if (e.Handled)
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
