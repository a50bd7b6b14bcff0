/*
 * Edits a multiline style through a private copy. Initialize copies the style into edit_, fills
 * the controls from it and hands it to the preview. Each control event then writes its change into
 * edit_ and refreshes the preview. The filling_ flag is set whenever code writes to the controls,
 * so the events this raises do not write back. Element edits rebuild both the element collection
 * and the list, so a list index always matches a collection index. Only the OK button copies edit_
 * onto the style given to Initialize; Cancel leaves that style as it was.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.AcMultiLineUi
{
  /// <summary>
  /// The New/Modify Multiline Style dialog: a style's description, its elements (offset, colour),
  /// joints, caps and fill, edited on a copy shown in the preview. OK writes the copy to the style.
  /// </summary>
  public class MlineStyleModifyForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label descriptionLabel_;
    private System.Windows.Forms.TextBox descriptionTextBox_;
    private System.Windows.Forms.Label capsLabel_;
    private System.Windows.Forms.Label startLabel_;
    private System.Windows.Forms.Label endLabel_;
    private System.Windows.Forms.Label lineLabel_;
    private System.Windows.Forms.Label outerArcLabel_;
    private System.Windows.Forms.Label innerArcsLabel_;
    private System.Windows.Forms.CheckBox startSquareCapCheckBox_;
    private System.Windows.Forms.CheckBox endSquareCapCheckBox_;
    private System.Windows.Forms.CheckBox startRoundCapCheckBox_;
    private System.Windows.Forms.CheckBox endRoundCapCheckBox_;
    private System.Windows.Forms.CheckBox startInnerArcsCheckBox_;
    private System.Windows.Forms.CheckBox endInnerArcsCheckBox_;
    private System.Windows.Forms.CheckBox showMitersCheckBox_;
    private System.Windows.Forms.CheckBox fillCheckBox_;
    private System.Windows.Forms.TextBox fillColorTextBox_;
    private System.Windows.Forms.Label elementsLabel_;
    private System.Windows.Forms.ListBox elementsListBox_;
    private System.Windows.Forms.Button addButton_;
    private System.Windows.Forms.Button deleteButton_;
    private System.Windows.Forms.Label offsetLabel_;
    private System.Windows.Forms.NumericUpDown offsetUpDown_;
    private System.Windows.Forms.Label colorLabel_;
    private System.Windows.Forms.TextBox colorTextBox_;
    private MlineStylePreviewControl previewControl_;
    private System.Windows.Forms.Button okButton_;
    private System.Windows.Forms.Button cancelButton_;
    private System.Windows.Forms.Button helpButton_;

    // The style written on OK, and the copy the controls change (held by the preview).
    private MlineStyle style_;
    private MlineStyle edit_;
    // Set while the controls are filled from the copy, so their events don't write back.
    private bool filling_;

    public MlineStyleModifyForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Fills the dialog from a copy of the style; OK writes the copy back to the style.
    /// </summary>
    public void Initialize(MlineStyle style, string title)
    {
      style_ = style;
      Text = title;
      // A new object that is in no database, so the controls' changes reach the caller's style
      // only through the copy made on OK.
      edit_ = new MlineStyle();
      Util.CopyStyle(style, edit_);

      filling_ = true;
      descriptionTextBox_.Text = edit_.Description;
      startSquareCapCheckBox_.Checked = edit_.StartSquareCap;
      endSquareCapCheckBox_.Checked = edit_.EndSquareCap;
      startRoundCapCheckBox_.Checked = edit_.StartRoundCap;
      endRoundCapCheckBox_.Checked = edit_.EndRoundCap;
      startInnerArcsCheckBox_.Checked = edit_.StartInnerArcs;
      endInnerArcsCheckBox_.Checked = edit_.EndInnerArcs;
      showMitersCheckBox_.Checked = edit_.ShowMiters;
      fillCheckBox_.Checked = edit_.Filled;
      fillColorTextBox_.Text = edit_.FillColor.ToText();
      filling_ = false;
      // With no elements, -1 leaves the list unselected and the offset, colour and Delete controls
      // disabled.
      FillElements(edit_.Elements.Count > 0 ? 0 : -1);
    }

    private static string ElementText(MlineStyleElement element)
    {
      // "R" with the invariant culture prints the offset so that it parses back to the same
      // double, with a dot as the separator.
      return element.Offset.ToString("R", CultureInfo.InvariantCulture) + " " + element.Color.ToString();
    }

    // A colour as typed: an index or r,g,b; null while it is not one.
    private static Color ParseColor(string text)
    {
      // Returning null lets callers ignore text that is not a colour yet and keep the previous
      // colour.
      try { return Color.FromText(text.Trim()); }
      catch (FormatException) { return null; }
      catch (OverflowException) { return null; }
    }

    private void FillElements(int select)
    {
      filling_ = true;
      elementsListBox_.Items.Clear();
      for (int i = 0; i < edit_.Elements.Count; i++)
        elementsListBox_.Items.Add(ElementText(edit_.Elements[i]));
      // -1 clears the selection; filling_ stops the SelectedIndexChanged this raises from calling
      // ShowElement, which runs once below instead.
      elementsListBox_.SelectedIndex = select;
      filling_ = false;
      ShowElement();
      previewControl_.PreviewStyle = edit_;
    }

    private void ShowElement()
    {
      int index = elementsListBox_.SelectedIndex;
      filling_ = true;
      // With nothing selected, the fields show 0 and an empty colour; the ValueChanged raised here
      // is ignored while filling_ is set.
      offsetUpDown_.Value = index < 0 ? 0 : (decimal)edit_.Elements[index].Offset;
      colorTextBox_.Text = index < 0 ? "" : edit_.Elements[index].Color.ToText();
      filling_ = false;
      offsetUpDown_.Enabled = colorTextBox_.Enabled = deleteButton_.Enabled = index >= 0;
    }

    /// <summary>
    /// The elements are kept in order of offset: after a change they are added again, and the
    /// changed one stays selected.
    /// </summary>
    private void ElementsChanged(MlineStyleElement select)
    {
      AddElementsAgain(null);
      int index = -1;
      // Compares by reference, so the very element that changed is found even when another has the
      // same offset and colour.
      for (int i = 0; i < edit_.Elements.Count; i++)
        if (edit_.Elements[i] == select)
          index = i;
      FillElements(index);
    }

    /// <summary>Adds the elements again (the collection keeps them in order of offset), all but the one left out.</summary>
    private void AddElementsAgain(MlineStyleElement leftOut)
    {
      // A snapshot is taken first because the collection is cleared before the elements go back
      // in.
      MlineStyleElement[] elements = new MlineStyleElement[edit_.Elements.Count];
      for (int i = 0; i < elements.Length; i++)
        elements[i] = edit_.Elements[i];
      edit_.Elements.Clear();
      foreach (MlineStyleElement element in elements)
        if (element != leftOut)
          edit_.Elements.Add(element);
    }

    private void elementsListBox__SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!filling_)
        ShowElement();
    }

    private void offsetUpDown__ValueChanged(object sender, EventArgs e)
    {
      int index = elementsListBox_.SelectedIndex;
      if (filling_ || index < 0)
        return;
      // A new offset can move the element to another position; ElementsChanged reorders the
      // elements, finds this one again and keeps it selected there.
      edit_.Elements[index].Offset = (double)offsetUpDown_.Value;
      ElementsChanged(edit_.Elements[index]);
    }

    private void colorTextBox__TextChanged(object sender, EventArgs e)
    {
      int index = elementsListBox_.SelectedIndex;
      Color color = ParseColor(colorTextBox_.Text);
      if (filling_ || index < 0 || color == null)
        return;
      edit_.Elements[index].Color = color;
      // Reselecting after the item text is replaced keeps the element selected, and filling_ keeps
      // ShowElement from rewriting the colour box the user is typing in.
      filling_ = true;
      elementsListBox_.Items[index] = ElementText(edit_.Elements[index]);
      elementsListBox_.SelectedIndex = index;
      filling_ = false;
      previewControl_.PreviewStyle = edit_;
    }

    private void addButton__Click(object sender, EventArgs e)
    {
      // A new element at offset 0 with ByLayer colour (index 256); it is sorted into place and
      // selected.
      MlineStyleElement element = new MlineStyleElement(0.0, Color.FromColorIndex(ColorMethod.ByLayer, 256));
      edit_.Elements.Add(element);
      ElementsChanged(element);
    }

    private void deleteButton__Click(object sender, EventArgs e)
    {
      int index = elementsListBox_.SelectedIndex;
      if (index < 0)
        return;
      AddElementsAgain(edit_.Elements[index]);
      // Selects the element now at the same position, or the last one when the deleted one was
      // last: deleting index 2 of 3 selects 1, and deleting the only one leaves -1.
      FillElements(Math.Min(index, edit_.Elements.Count - 1));
    }

    /// <summary>
    /// Shared by all eight check boxes and the fill colour box. Each call copies every flag, so it
    /// doesn't matter which control fired. A fill colour that does not parse keeps the previous
    /// one.
    /// </summary>
    private void flags_Changed(object sender, EventArgs e)
    {
      if (filling_)
        return;
      edit_.StartSquareCap = startSquareCapCheckBox_.Checked;
      edit_.EndSquareCap = endSquareCapCheckBox_.Checked;
      edit_.StartRoundCap = startRoundCapCheckBox_.Checked;
      edit_.EndRoundCap = endRoundCapCheckBox_.Checked;
      edit_.StartInnerArcs = startInnerArcsCheckBox_.Checked;
      edit_.EndInnerArcs = endInnerArcsCheckBox_.Checked;
      edit_.ShowMiters = showMitersCheckBox_.Checked;
      edit_.Filled = fillCheckBox_.Checked;
      Color fillColor = ParseColor(fillColorTextBox_.Text);
      if (fillColor != null)
        edit_.FillColor = fillColor;
      previewControl_.PreviewStyle = edit_;
    }

    private void okButton__Click(object sender, EventArgs e)
    {
      // The description has no change handler and is read only here; then the whole copy, elements
      // included, is written onto the original.
      edit_.Description = descriptionTextBox_.Text;
      Util.CopyStyle(edit_, style_);
    }

    private void helpButton__Click(object sender, EventArgs e)
    {
      HelpUtil.InvokeMlstyleModifyHelp();
    }

    /// <summary>
    /// Sets position, name, size and text in one call.
    /// </summary>
    private static void Place(Control control, string name, int x, int y, int width, int height, string text)
    {
      control.Location = new System.Drawing.Point(x, y);
      control.Name = name;
      control.Size = new System.Drawing.Size(width, height);
      control.Text = text;
    }

    /// <summary>
    /// The offset field allows four decimals from -1,000,000 to 1,000,000, in steps of 0.1.
    /// </summary>
    private void InitializeComponent()
    {
      this.descriptionLabel_ = new System.Windows.Forms.Label();
      this.descriptionTextBox_ = new System.Windows.Forms.TextBox();
      this.capsLabel_ = new System.Windows.Forms.Label();
      this.startLabel_ = new System.Windows.Forms.Label();
      this.endLabel_ = new System.Windows.Forms.Label();
      this.lineLabel_ = new System.Windows.Forms.Label();
      this.outerArcLabel_ = new System.Windows.Forms.Label();
      this.innerArcsLabel_ = new System.Windows.Forms.Label();
      this.startSquareCapCheckBox_ = new System.Windows.Forms.CheckBox();
      this.endSquareCapCheckBox_ = new System.Windows.Forms.CheckBox();
      this.startRoundCapCheckBox_ = new System.Windows.Forms.CheckBox();
      this.endRoundCapCheckBox_ = new System.Windows.Forms.CheckBox();
      this.startInnerArcsCheckBox_ = new System.Windows.Forms.CheckBox();
      this.endInnerArcsCheckBox_ = new System.Windows.Forms.CheckBox();
      this.showMitersCheckBox_ = new System.Windows.Forms.CheckBox();
      this.fillCheckBox_ = new System.Windows.Forms.CheckBox();
      this.fillColorTextBox_ = new System.Windows.Forms.TextBox();
      this.elementsLabel_ = new System.Windows.Forms.Label();
      this.elementsListBox_ = new System.Windows.Forms.ListBox();
      this.addButton_ = new System.Windows.Forms.Button();
      this.deleteButton_ = new System.Windows.Forms.Button();
      this.offsetLabel_ = new System.Windows.Forms.Label();
      this.offsetUpDown_ = new System.Windows.Forms.NumericUpDown();
      this.colorLabel_ = new System.Windows.Forms.Label();
      this.colorTextBox_ = new System.Windows.Forms.TextBox();
      this.previewControl_ = new MlineStylePreviewControl();
      this.okButton_ = new System.Windows.Forms.Button();
      this.cancelButton_ = new System.Windows.Forms.Button();
      this.helpButton_ = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.offsetUpDown_)).BeginInit();
      this.SuspendLayout();

      Place(this.descriptionLabel_, "descriptionLabel_", 12, 12, 75, 16, "&Description:");
      Place(this.descriptionTextBox_, "descriptionTextBox_", 90, 9, 420, 20, "");

      // The caps: a row each, a start and an end column.
      Place(this.capsLabel_, "capsLabel_", 12, 40, 90, 16, "Caps");
      Place(this.startLabel_, "startLabel_", 105, 40, 45, 16, "Start");
      Place(this.endLabel_, "endLabel_", 155, 40, 45, 16, "End");
      Place(this.lineLabel_, "lineLabel_", 12, 62, 90, 16, "Line:");
      Place(this.startSquareCapCheckBox_, "startSquareCapCheckBox_", 112, 60, 20, 20, "");
      Place(this.endSquareCapCheckBox_, "endSquareCapCheckBox_", 162, 60, 20, 20, "");
      Place(this.outerArcLabel_, "outerArcLabel_", 12, 86, 90, 16, "Outer arc:");
      Place(this.startRoundCapCheckBox_, "startRoundCapCheckBox_", 112, 84, 20, 20, "");
      Place(this.endRoundCapCheckBox_, "endRoundCapCheckBox_", 162, 84, 20, 20, "");
      Place(this.innerArcsLabel_, "innerArcsLabel_", 12, 110, 90, 16, "Inner arcs:");
      Place(this.startInnerArcsCheckBox_, "startInnerArcsCheckBox_", 112, 108, 20, 20, "");
      Place(this.endInnerArcsCheckBox_, "endInnerArcsCheckBox_", 162, 108, 20, 20, "");
      Place(this.showMitersCheckBox_, "showMitersCheckBox_", 12, 140, 190, 20, "Display &joints");
      Place(this.fillCheckBox_, "fillCheckBox_", 12, 170, 90, 20, "&Fill colour:");
      Place(this.fillColorTextBox_, "fillColorTextBox_", 105, 170, 95, 20, "");
      CheckBox[] flags = { startSquareCapCheckBox_, endSquareCapCheckBox_, startRoundCapCheckBox_,
        endRoundCapCheckBox_, startInnerArcsCheckBox_, endInnerArcsCheckBox_, showMitersCheckBox_, fillCheckBox_ };
      foreach (CheckBox flag in flags)
        flag.CheckedChanged += new System.EventHandler(this.flags_Changed);
      this.fillColorTextBox_.TextChanged += new System.EventHandler(this.flags_Changed);

      Place(this.elementsLabel_, "elementsLabel_", 230, 40, 280, 16, "&Elements (offset, colour):");
      Place(this.elementsListBox_, "elementsListBox_", 230, 58, 280, 95, "");
      this.elementsListBox_.SelectedIndexChanged += new System.EventHandler(this.elementsListBox__SelectedIndexChanged);
      Place(this.addButton_, "addButton_", 230, 158, 75, 23, "&Add");
      this.addButton_.Click += new System.EventHandler(this.addButton__Click);
      Place(this.deleteButton_, "deleteButton_", 313, 158, 75, 23, "De&lete");
      this.deleteButton_.Click += new System.EventHandler(this.deleteButton__Click);
      Place(this.offsetLabel_, "offsetLabel_", 230, 192, 65, 16, "&Offset:");
      Place(this.offsetUpDown_, "offsetUpDown_", 300, 189, 100, 20, "");
      this.offsetUpDown_.DecimalPlaces = 4;
      this.offsetUpDown_.Increment = 0.1m;
      this.offsetUpDown_.Minimum = -1000000m;
      this.offsetUpDown_.Maximum = 1000000m;
      this.offsetUpDown_.ValueChanged += new System.EventHandler(this.offsetUpDown__ValueChanged);
      Place(this.colorLabel_, "colorLabel_", 230, 218, 65, 16, "&Colour:");
      Place(this.colorTextBox_, "colorTextBox_", 300, 215, 100, 20, "");
      this.colorTextBox_.TextChanged += new System.EventHandler(this.colorTextBox__TextChanged);

      Place(this.previewControl_, "previewControl_", 12, 245, 498, 80, "");

      Place(this.okButton_, "okButton_", 265, 337, 75, 23, "OK");
      this.okButton_.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton_.Click += new System.EventHandler(this.okButton__Click);
      Place(this.cancelButton_, "cancelButton_", 350, 337, 75, 23, "Cancel");
      this.cancelButton_.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      Place(this.helpButton_, "helpButton_", 435, 337, 75, 23, "&Help");
      this.helpButton_.Click += new System.EventHandler(this.helpButton__Click);

      this.AcceptButton = this.okButton_;
      this.CancelButton = this.cancelButton_;
      this.ClientSize = new System.Drawing.Size(522, 372);
      this.Controls.AddRange(new Control[] {
        this.descriptionLabel_, this.descriptionTextBox_, this.capsLabel_, this.startLabel_, this.endLabel_,
        this.lineLabel_, this.startSquareCapCheckBox_, this.endSquareCapCheckBox_,
        this.outerArcLabel_, this.startRoundCapCheckBox_, this.endRoundCapCheckBox_,
        this.innerArcsLabel_, this.startInnerArcsCheckBox_, this.endInnerArcsCheckBox_,
        this.showMitersCheckBox_, this.fillCheckBox_, this.fillColorTextBox_,
        this.elementsLabel_, this.elementsListBox_, this.addButton_, this.deleteButton_,
        this.offsetLabel_, this.offsetUpDown_, this.colorLabel_, this.colorTextBox_,
        this.previewControl_, this.okButton_, this.cancelButton_, this.helpButton_ });
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MlineStyleModifyForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Modify Multiline Style";
      ((System.ComponentModel.ISupportInitialize)(this.offsetUpDown_)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
