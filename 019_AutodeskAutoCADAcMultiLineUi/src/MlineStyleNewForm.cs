/*
 * Collects the name and the source style for a new multiline style. The caller passes parallel
 * arrays of style ids and names to Initialize before showing the form. The names fill the
 * drop-down, and StartWithId maps the chosen position back to the id at the same index. Continue
 * checks the typed name against the existing names and only then sets DialogResult to OK, which
 * closes the modal form. Cancel closes through the button's own DialogResult.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.AcMultiLineUi
{
  /// <summary>
  /// The Create New Multiline Style dialog: the new style's name (valid and unused) and the style
  /// it starts from. Continue closes it with OK; the MLSTYLE dialog then shows the Modify dialog.
  /// </summary>
  public class MlineStyleNewForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label nameLabel_;
    private System.Windows.Forms.TextBox nameTextBox_;
    private System.Windows.Forms.Label startWithLabel_;
    private System.Windows.Forms.ComboBox startWithComboBox_;
    private System.Windows.Forms.Button continueButton_;
    private System.Windows.Forms.Button cancelButton_;
    private System.Windows.Forms.Button helpButton_;

    /// <summary>
    /// Parallel arrays: the name at index i belongs to the id at index i, and the combo box items
    /// keep that order.
    /// </summary>
    private ObjectId[] styleIds_;
    private string[] styleNames_;

    public MlineStyleNewForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Offers the styles (in name order) to start from, the one at startIndex first.
    /// </summary>
    public void Initialize(ObjectId[] styleIds, string[] styleNames, int startIndex)
    {
      styleIds_ = styleIds;
      styleNames_ = styleNames;
      // AddRange appends to the items already there, so a second Initialize call would list every
      // name twice.
      startWithComboBox_.Items.AddRange(styleNames);
      // startIndex must be a valid index into styleNames; setting SelectedIndex out of range
      // throws.
      startWithComboBox_.SelectedIndex = startIndex;
    }

    /// <summary>
    /// The new style's name, checked when Continue closed the dialog.
    /// </summary>
    public string StyleName
    {
      get { return nameTextBox_.Text; }
    }

    /// <summary>
    /// The style the new one starts from.
    /// </summary>
    public ObjectId StartWithId
    {
      get { return styleIds_[startWithComboBox_.SelectedIndex]; }
    }

    private void continueButton__Click(object sender, EventArgs e)
    {
      string name = nameTextBox_.Text;

      // IsValidName looks the name up upper-cased among names upper-cased and sorted the same way.
      System.Globalization.CultureInfo cultureInfo = ResourceUtil.GetCultureInfo();
      // The names are copied before sorting so that styleNames_ keeps the order StartWithId relies
      // on to match the ids.
      string[] upperNames = new string[styleNames_.Length];
      for (int i = 0; i < styleNames_.Length; i++)
        upperNames[i] = styleNames_[i].ToUpper(cultureInfo);
      Array.Sort(upperNames);
      if (!Util.IsValidName(name, upperNames))
      {
        MessageBox.Show("\"" + name + "\" is not a valid name or a multiline style of that name exists.",
          Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        // The dialog stays open with the text box focused so the name can be corrected.
        nameTextBox_.Focus();
        return;
      }
      DialogResult = DialogResult.OK;
    }

    private void helpButton__Click(object sender, EventArgs e)
    {
      HelpUtil.InvokeMlstyleNewHelp();
    }

    private void InitializeComponent()
    {
      this.nameLabel_ = new System.Windows.Forms.Label();
      this.nameTextBox_ = new System.Windows.Forms.TextBox();
      this.startWithLabel_ = new System.Windows.Forms.Label();
      this.startWithComboBox_ = new System.Windows.Forms.ComboBox();
      this.continueButton_ = new System.Windows.Forms.Button();
      this.cancelButton_ = new System.Windows.Forms.Button();
      this.helpButton_ = new System.Windows.Forms.Button();
      this.SuspendLayout();

      this.nameLabel_.Location = new System.Drawing.Point(12, 15);
      this.nameLabel_.Name = "nameLabel_";
      this.nameLabel_.Size = new System.Drawing.Size(90, 16);
      this.nameLabel_.Text = "New style &name:";

      this.nameTextBox_.Location = new System.Drawing.Point(106, 12);
      this.nameTextBox_.Name = "nameTextBox_";
      this.nameTextBox_.Size = new System.Drawing.Size(196, 20);
      this.nameTextBox_.TabIndex = 0;

      this.startWithLabel_.Location = new System.Drawing.Point(12, 45);
      this.startWithLabel_.Name = "startWithLabel_";
      this.startWithLabel_.Size = new System.Drawing.Size(90, 16);
      this.startWithLabel_.Text = "&Start With:";

      this.startWithComboBox_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.startWithComboBox_.Location = new System.Drawing.Point(106, 42);
      this.startWithComboBox_.Name = "startWithComboBox_";
      this.startWithComboBox_.Size = new System.Drawing.Size(196, 21);
      this.startWithComboBox_.TabIndex = 1;

      this.continueButton_.Location = new System.Drawing.Point(60, 80);
      this.continueButton_.Name = "continueButton_";
      this.continueButton_.Size = new System.Drawing.Size(75, 23);
      this.continueButton_.TabIndex = 2;
      this.continueButton_.Text = "Continue";
      this.continueButton_.Click += new System.EventHandler(this.continueButton__Click);

      this.cancelButton_.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton_.Location = new System.Drawing.Point(143, 80);
      this.cancelButton_.Name = "cancelButton_";
      this.cancelButton_.Size = new System.Drawing.Size(75, 23);
      this.cancelButton_.TabIndex = 3;
      this.cancelButton_.Text = "Cancel";

      this.helpButton_.Location = new System.Drawing.Point(226, 80);
      this.helpButton_.Name = "helpButton_";
      this.helpButton_.Size = new System.Drawing.Size(75, 23);
      this.helpButton_.TabIndex = 4;
      this.helpButton_.Text = "&Help";
      this.helpButton_.Click += new System.EventHandler(this.helpButton__Click);

      this.AcceptButton = this.continueButton_;
      this.CancelButton = this.cancelButton_;
      this.ClientSize = new System.Drawing.Size(314, 115);
      this.Controls.Add(this.nameLabel_);
      this.Controls.Add(this.nameTextBox_);
      this.Controls.Add(this.startWithLabel_);
      this.Controls.Add(this.startWithComboBox_);
      this.Controls.Add(this.continueButton_);
      this.Controls.Add(this.cancelButton_);
      this.Controls.Add(this.helpButton_);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MlineStyleNewForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Create New Multiline Style";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
