using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Autodesk.AutoCAD.AcMultiLineUi
{
  /// <summary>
  /// The MLSTYLE dialog: lists the drawing's multiline styles in name order, previews the
  /// selected one, makes it current and creates a new style from it.
  /// </summary>
  public class MlineStyleForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label stylesLabel_;
    private System.Windows.Forms.ListBox stylesListBox_;
    private System.Windows.Forms.Label currentLabel_;
    private MlineStylePreviewControl previewControl_;
    private System.Windows.Forms.Button setCurrentButton_;
    private System.Windows.Forms.Label newNameLabel_;
    private System.Windows.Forms.TextBox newNameTextBox_;
    private System.Windows.Forms.Button newButton_;
    private System.Windows.Forms.Button okButton_;
    private System.Windows.Forms.Button helpButton_;

    private ObjectId[] styleIds_;
    private string[] styleNames_;

    public MlineStyleForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The .mln file the styles were last loaded from; kept by the MLSTYLE command between calls.
    /// </summary>
    public string CurrentMlnFilename
    {
      get { return currentMlnFilename_; }
      set { currentMlnFilename_ = value; }
    }

    private string currentMlnFilename_;

    /// <summary>
    /// Fills the dialog from the active drawing: the style list, the current style and its preview.
    /// </summary>
    public void Initialize()
    {
      // The current style is selected; with none current, the first style.
      FillStyles(Database.CmlstyleID);
    }

    private Database Database
    {
      get { return Application.DocumentManager.MdiActiveDocument.Database; }
    }

    private void FillStyles(ObjectId select)
    {
      Util.GetOrderedStyleIds(Database, out styleIds_, out styleNames_);
      stylesListBox_.Items.Clear();
      stylesListBox_.Items.AddRange(styleNames_);
      int index = Array.IndexOf(styleIds_, select);
      if (index < 0 && styleIds_.Length > 0)
        index = 0;
      stylesListBox_.SelectedIndex = index;
      UpdateCurrentLabel();
    }

    private void UpdateCurrentLabel()
    {
      int index = Array.IndexOf(styleIds_, Database.CmlstyleID);
      currentLabel_.Text = "Current multiline style: " + (index < 0 ? "" : styleNames_[index]);
    }

    private MlineStyle OpenStyle(ObjectId id)
    {
      using (Transaction trans = Database.TransactionManager.StartTransaction())
      {
        MlineStyle style = (MlineStyle)trans.GetObject(id, OpenMode.ForRead);
        trans.Commit();
        return style;
      }
    }

    private void stylesListBox__SelectedIndexChanged(object sender, EventArgs e)
    {
      int index = stylesListBox_.SelectedIndex;
      previewControl_.PreviewStyle = index < 0 ? null : OpenStyle(styleIds_[index]);
      setCurrentButton_.Enabled = index >= 0;
      newButton_.Enabled = index >= 0;
    }

    private void setCurrentButton__Click(object sender, EventArgs e)
    {
      if (stylesListBox_.SelectedIndex < 0)
        return;
      Database.CmlstyleID = styleIds_[stylesListBox_.SelectedIndex];
      UpdateCurrentLabel();
    }

    private void newButton__Click(object sender, EventArgs e)
    {
      int index = stylesListBox_.SelectedIndex;
      if (index < 0)
        return;
      string name = newNameTextBox_.Text;

      // IsValidName looks the name up upper-cased among names upper-cased and sorted the same way.
      System.Globalization.CultureInfo cultureInfo = ResourceUtil.GetCultureInfo();
      string[] upperNames = new string[styleNames_.Length];
      for (int i = 0; i < styleNames_.Length; i++)
        upperNames[i] = styleNames_[i].ToUpper(cultureInfo);
      Array.Sort(upperNames);
      if (!Util.IsValidName(name, upperNames))
      {
        MessageBox.Show("\"" + name + "\" is not a valid name or a multiline style of that name exists.",
          Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        newNameTextBox_.Focus();
        return;
      }

      ObjectId newId;
      using (Transaction trans = Database.TransactionManager.StartTransaction())
      {
        MlineStyle from = (MlineStyle)trans.GetObject(styleIds_[index], OpenMode.ForRead);
        MlineStyle style = new MlineStyle();
        style.Name = name;
        for (int i = 0; i < from.Elements.Count; i++)
          style.Elements.Add(new MlineStyleElement(from.Elements[i].Offset, from.Elements[i].Color));
        style.StartAngle = from.StartAngle;
        style.EndAngle = from.EndAngle;
        style.ShowMiters = from.ShowMiters;
        style.StartSquareCap = from.StartSquareCap;
        style.EndSquareCap = from.EndSquareCap;
        style.StartRoundCap = from.StartRoundCap;
        style.EndRoundCap = from.EndRoundCap;
        style.StartInnerArcs = from.StartInnerArcs;
        style.EndInnerArcs = from.EndInnerArcs;
        DBDictionary dict = (DBDictionary)trans.GetObject(Database.MLStyleDictionaryId, OpenMode.ForWrite);
        newId = dict.SetAt(name, style);
        trans.AddNewlyCreatedDBObject(style, true);
        trans.Commit();
      }
      newNameTextBox_.Text = "";
      FillStyles(newId);
    }

    private void helpButton__Click(object sender, EventArgs e)
    {
      HelpUtil.InvokeMlstyleHelp();
    }

    private void InitializeComponent()
    {
      this.stylesLabel_ = new System.Windows.Forms.Label();
      this.stylesListBox_ = new System.Windows.Forms.ListBox();
      this.currentLabel_ = new System.Windows.Forms.Label();
      this.previewControl_ = new MlineStylePreviewControl();
      this.setCurrentButton_ = new System.Windows.Forms.Button();
      this.newNameLabel_ = new System.Windows.Forms.Label();
      this.newNameTextBox_ = new System.Windows.Forms.TextBox();
      this.newButton_ = new System.Windows.Forms.Button();
      this.okButton_ = new System.Windows.Forms.Button();
      this.helpButton_ = new System.Windows.Forms.Button();
      this.SuspendLayout();

      this.currentLabel_.Location = new System.Drawing.Point(12, 9);
      this.currentLabel_.Name = "currentLabel_";
      this.currentLabel_.Size = new System.Drawing.Size(400, 16);

      this.stylesLabel_.Location = new System.Drawing.Point(12, 30);
      this.stylesLabel_.Name = "stylesLabel_";
      this.stylesLabel_.Size = new System.Drawing.Size(200, 16);
      this.stylesLabel_.Text = "&Styles:";

      this.stylesListBox_.Location = new System.Drawing.Point(12, 48);
      this.stylesListBox_.Name = "stylesListBox_";
      this.stylesListBox_.Size = new System.Drawing.Size(290, 108);
      this.stylesListBox_.TabIndex = 0;
      this.stylesListBox_.SelectedIndexChanged += new System.EventHandler(this.stylesListBox__SelectedIndexChanged);

      this.setCurrentButton_.Location = new System.Drawing.Point(312, 48);
      this.setCurrentButton_.Name = "setCurrentButton_";
      this.setCurrentButton_.Size = new System.Drawing.Size(100, 23);
      this.setCurrentButton_.TabIndex = 1;
      this.setCurrentButton_.Text = "Set &Current";
      this.setCurrentButton_.Click += new System.EventHandler(this.setCurrentButton__Click);

      this.previewControl_.Location = new System.Drawing.Point(12, 164);
      this.previewControl_.Name = "previewControl_";
      this.previewControl_.Size = new System.Drawing.Size(400, 80);

      this.newNameLabel_.Location = new System.Drawing.Point(12, 256);
      this.newNameLabel_.Name = "newNameLabel_";
      this.newNameLabel_.Size = new System.Drawing.Size(110, 16);
      this.newNameLabel_.Text = "New style &name:";

      this.newNameTextBox_.Location = new System.Drawing.Point(126, 253);
      this.newNameTextBox_.Name = "newNameTextBox_";
      this.newNameTextBox_.Size = new System.Drawing.Size(176, 20);
      this.newNameTextBox_.TabIndex = 2;

      this.newButton_.Location = new System.Drawing.Point(312, 251);
      this.newButton_.Name = "newButton_";
      this.newButton_.Size = new System.Drawing.Size(100, 23);
      this.newButton_.TabIndex = 3;
      this.newButton_.Text = "&New";
      this.newButton_.Click += new System.EventHandler(this.newButton__Click);

      this.okButton_.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton_.Location = new System.Drawing.Point(231, 290);
      this.okButton_.Name = "okButton_";
      this.okButton_.Size = new System.Drawing.Size(85, 23);
      this.okButton_.TabIndex = 4;
      this.okButton_.Text = "OK";

      this.helpButton_.Location = new System.Drawing.Point(327, 290);
      this.helpButton_.Name = "helpButton_";
      this.helpButton_.Size = new System.Drawing.Size(85, 23);
      this.helpButton_.TabIndex = 5;
      this.helpButton_.Text = "&Help";
      this.helpButton_.Click += new System.EventHandler(this.helpButton__Click);

      this.AcceptButton = this.okButton_;
      this.CancelButton = this.okButton_;
      this.ClientSize = new System.Drawing.Size(424, 325);
      this.Controls.Add(this.currentLabel_);
      this.Controls.Add(this.stylesLabel_);
      this.Controls.Add(this.stylesListBox_);
      this.Controls.Add(this.setCurrentButton_);
      this.Controls.Add(this.previewControl_);
      this.Controls.Add(this.newNameLabel_);
      this.Controls.Add(this.newNameTextBox_);
      this.Controls.Add(this.newButton_);
      this.Controls.Add(this.okButton_);
      this.Controls.Add(this.helpButton_);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MlineStyleForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Multiline Style";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
