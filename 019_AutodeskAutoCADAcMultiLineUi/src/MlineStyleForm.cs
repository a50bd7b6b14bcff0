/*
 * Runs the multiline style manager for the active drawing. FillStyles reads the styles into two
 * parallel arrays and the list, and the list's selection drives the preview and which buttons are
 * enabled. Set Current writes the drawing's current style id. New and Modify open the Modify
 * dialog on a style and write to the drawing in a transaction only when that dialog returns OK.
 * Load hands the work to the Load dialog and remembers the file name. After each change the list
 * is filled again and the style is reselected by ObjectId, so it stays selected even if its
 * position moves.
 */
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
  /// selected one, makes it current, creates a new style from it (the New, then the Modify dialog),
  /// modifies it and loads styles from a .mln file (the Load dialog).
  /// </summary>
  public class MlineStyleForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label stylesLabel_;
    private System.Windows.Forms.ListBox stylesListBox_;
    private System.Windows.Forms.Label currentLabel_;
    private MlineStylePreviewControl previewControl_;
    private System.Windows.Forms.Button setCurrentButton_;
    private System.Windows.Forms.Button newButton_;
    private System.Windows.Forms.Button modifyButton_;
    private System.Windows.Forms.Button loadButton_;
    private System.Windows.Forms.Button okButton_;
    private System.Windows.Forms.Button helpButton_;

    /// <summary>
    /// Parallel to styleNames_ and to the list items: index i in each refers to the same style, so
    /// the list's SelectedIndex indexes both arrays.
    /// </summary>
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

    /// <summary>
    /// Setting SelectedIndex raises SelectedIndexChanged, which refreshes the preview and the
    /// buttons. Example: with styles A, B, C and select being B's id, index is 1. With an id not in
    /// the drawing, index falls back to 0. With no styles it stays -1 and nothing is selected.
    /// </summary>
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
      // The name part of the label is left blank when the current style id is not among the listed
      // ones.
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
      // Set Current, New and Modify all need a selected style; with none selected the preview is
      // cleared.
      previewControl_.PreviewStyle = index < 0 ? null : OpenStyle(styleIds_[index]);
      setCurrentButton_.Enabled = index >= 0;
      newButton_.Enabled = index >= 0;
      modifyButton_.Enabled = index >= 0;
    }

    private void setCurrentButton__Click(object sender, EventArgs e)
    {
      if (stylesListBox_.SelectedIndex < 0)
        return;
      // Written straight to the drawing without a transaction; only the label changes, and the
      // selection stays where it was.
      Database.CmlstyleID = styleIds_[stylesListBox_.SelectedIndex];
      UpdateCurrentLabel();
    }

    private void newButton__Click(object sender, EventArgs e)
    {
      int index = stylesListBox_.SelectedIndex;
      if (index < 0)
        return;
      using (MlineStyleNewForm newDialog = new MlineStyleNewForm())
      {
        // The New dialog checks the name; the selected style is where the new one starts from.
        newDialog.Initialize(styleIds_, styleNames_, index);
        if (Application.ShowModalDialog(this, newDialog) != DialogResult.OK)
          return;

        ObjectId newId;
        // The copy is made and edited inside this transaction, so a return before Commit leaves
        // the drawing's dictionary unchanged.
        using (Transaction trans = Database.TransactionManager.StartTransaction())
        {
          MlineStyle from = (MlineStyle)trans.GetObject(newDialog.StartWithId, OpenMode.ForRead);
          MlineStyle style = new MlineStyle();
          style.Name = newDialog.StyleName;
          Util.CopyStyle(from, style);
          // The new style is added only when its Modify dialog is closed with OK.
          if (!ModifyStyle(style, "New Multiline Style: "))
            return;
          DBDictionary dict = (DBDictionary)trans.GetObject(Database.MLStyleDictionaryId, OpenMode.ForWrite);
          // The entry is keyed by the name the New dialog returned, and SetAt yields the id used
          // to select the new style in the refilled list.
          newId = dict.SetAt(style.Name, style);
          trans.AddNewlyCreatedDBObject(style, true);
          trans.Commit();
        }
        FillStyles(newId);
      }
    }

    private void modifyButton__Click(object sender, EventArgs e)
    {
      int index = stylesListBox_.SelectedIndex;
      if (index < 0)
        return;
      ObjectId id = styleIds_[index];
      using (Transaction trans = Database.TransactionManager.StartTransaction())
      {
        // Opened for write so the Modify dialog's OK writes into it; without a commit, disposing
        // the transaction drops those changes, so Cancel leaves the drawing unchanged.
        MlineStyle style = (MlineStyle)trans.GetObject(id, OpenMode.ForWrite);
        if (ModifyStyle(style, "Modify Multiline Style: "))
          trans.Commit();
      }
      // Refilled in both cases, keeping the same style selected by id and redrawing its preview
      // from the drawing.
      FillStyles(id);
    }

    /// <summary>
    /// Shows the Modify dialog for the style, which changes it when closed with OK.
    /// </summary>
    private bool ModifyStyle(MlineStyle style, string title)
    {
      using (MlineStyleModifyForm modifyDialog = new MlineStyleModifyForm())
      {
        modifyDialog.Initialize(style, title + style.Name);
        return Application.ShowModalDialog(this, modifyDialog) == DialogResult.OK;
      }
    }

    private void loadButton__Click(object sender, EventArgs e)
    {
      using (MlineStyleLoadForm loadDialog = new MlineStyleLoadForm())
      {
        // The Load dialog starts from the file loaded last and adds the chosen styles itself.
        loadDialog.Initialize(currentMlnFilename_);
        if (Application.ShowModalDialog(this, loadDialog) != DialogResult.OK)
          return;
        // Kept for the next Load and for CurrentMlnFilename; it is null when the dialog was closed
        // with OK without any file chosen.
        currentMlnFilename_ = loadDialog.FileName;
      }
      int index = stylesListBox_.SelectedIndex;
      // The selection is carried over by id, since styles added from the file can shift positions
      // in the ordered list.
      FillStyles(index < 0 ? ObjectId.Null : styleIds_[index]);
    }

    private void helpButton__Click(object sender, EventArgs e)
    {
      HelpUtil.InvokeMlstyleHelp();
    }

    /// <summary>
    /// Builds the controls; Enter and Escape both press OK, so closing the dialog always returns
    /// OK.
    /// </summary>
    private void InitializeComponent()
    {
      this.stylesLabel_ = new System.Windows.Forms.Label();
      this.stylesListBox_ = new System.Windows.Forms.ListBox();
      this.currentLabel_ = new System.Windows.Forms.Label();
      this.previewControl_ = new MlineStylePreviewControl();
      this.setCurrentButton_ = new System.Windows.Forms.Button();
      this.newButton_ = new System.Windows.Forms.Button();
      this.modifyButton_ = new System.Windows.Forms.Button();
      this.loadButton_ = new System.Windows.Forms.Button();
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

      this.newButton_.Location = new System.Drawing.Point(312, 77);
      this.newButton_.Name = "newButton_";
      this.newButton_.Size = new System.Drawing.Size(100, 23);
      this.newButton_.TabIndex = 2;
      this.newButton_.Text = "&New...";
      this.newButton_.Click += new System.EventHandler(this.newButton__Click);

      this.modifyButton_.Location = new System.Drawing.Point(312, 106);
      this.modifyButton_.Name = "modifyButton_";
      this.modifyButton_.Size = new System.Drawing.Size(100, 23);
      this.modifyButton_.TabIndex = 3;
      this.modifyButton_.Text = "&Modify...";
      this.modifyButton_.Click += new System.EventHandler(this.modifyButton__Click);

      this.loadButton_.Location = new System.Drawing.Point(312, 135);
      this.loadButton_.Name = "loadButton_";
      this.loadButton_.Size = new System.Drawing.Size(100, 23);
      this.loadButton_.TabIndex = 4;
      this.loadButton_.Text = "&Load...";
      this.loadButton_.Click += new System.EventHandler(this.loadButton__Click);

      this.okButton_.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton_.Location = new System.Drawing.Point(231, 256);
      this.okButton_.Name = "okButton_";
      this.okButton_.Size = new System.Drawing.Size(85, 23);
      this.okButton_.TabIndex = 5;
      this.okButton_.Text = "OK";

      this.helpButton_.Location = new System.Drawing.Point(327, 256);
      this.helpButton_.Name = "helpButton_";
      this.helpButton_.Size = new System.Drawing.Size(85, 23);
      this.helpButton_.TabIndex = 6;
      this.helpButton_.Text = "&Help";
      this.helpButton_.Click += new System.EventHandler(this.helpButton__Click);

      this.AcceptButton = this.okButton_;
      this.CancelButton = this.okButton_;
      this.ClientSize = new System.Drawing.Size(424, 291);
      this.Controls.Add(this.currentLabel_);
      this.Controls.Add(this.stylesLabel_);
      this.Controls.Add(this.stylesListBox_);
      this.Controls.Add(this.setCurrentButton_);
      this.Controls.Add(this.previewControl_);
      this.Controls.Add(this.newButton_);
      this.Controls.Add(this.modifyButton_);
      this.Controls.Add(this.loadButton_);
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
