/*
 * Reads a .mln text file into MlineStyle objects not yet in any drawing, and adds the ones the
 * user picks to the active drawing. ReadFile parses the file, keeps the parsed styles in styles_
 * and lists their names in the same order, so a list item's Index points at its style. Choosing
 * another file through File... repeats this. OK writes the selected styles into the drawing's
 * multiline style dictionary in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Autodesk.AutoCAD.AcMultiLineUi
{
  /// <summary>
  /// The Load Multiline Styles dialog: lists the styles of a .mln file and adds the chosen ones to
  /// the active drawing with OK (a style of the same name there takes the file's values).
  /// </summary>
  public class MlineStyleLoadForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button fileButton_;
    private System.Windows.Forms.Label fileLabel_;
    private System.Windows.Forms.ListView stylesListView_;
    private System.Windows.Forms.Button okButton_;
    private System.Windows.Forms.Button cancelButton_;
    private System.Windows.Forms.Button helpButton_;

    private string fileName_;
    /// <summary>
    /// Parsed styles in file order; an entry is itself added to the drawing when no style of its
    /// name exists there.
    /// </summary>
    private List<MlineStyle> styles_ = new List<MlineStyle>();

    public MlineStyleLoadForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Lists the styles of the file (the one loaded last; none when null).
    /// </summary>
    public void Initialize(string fileName)
    {
      if (fileName != null)
        ReadFile(fileName);
    }

    /// <summary>
    /// The .mln file whose styles are listed.
    /// </summary>
    public string FileName
    {
      get { return fileName_; }
    }

    private void ReadFile(string fileName)
    {
      // The file is parsed before any field changes, so when parsing throws, the previous file
      // name, list and styles remain.
      styles_ = ReadMlnFile(fileName);
      fileName_ = fileName;
      fileLabel_.Text = fileName;
      stylesListView_.Items.Clear();
      foreach (MlineStyle style in styles_)
        stylesListView_.Items.Add(style.Name);
    }

    /// <summary>
    /// Reads the styles of a .mln file: pairs of lines, a group code and its value. "0 MLSTYLE"
    /// starts a style (the file's first line is "MLSTYLE" alone); 2 is its name, 3 its description, 70 its flags, 51 and 52 its end angles in
    /// degrees, 62 its fill colour; after 71 (the number of elements) each 49 is an element's offset
    /// and the 62 after it the element's colour. Other codes (6, the linetype) are passed over.
    /// </summary>
    private static List<MlineStyle> ReadMlnFile(string fileName)
    {
      List<MlineStyle> styles = new List<MlineStyle>();
      // Inserting "0" turns the first two lines into the pair 0/MLSTYLE, so every later code stays
      // on an even line.
      List<string> lines = new List<string>(File.ReadAllLines(fileName));
      if (lines.Count > 0 && lines[0].Trim() == "MLSTYLE")
        lines.Insert(0, "0");
      MlineStyle style = null;
      bool inElements = false;
      double offset = 0;
      // The condition i + 1 < Count ignores a trailing unpaired line. Each code line must be an
      // integer, or int.Parse throws out of the method.
      for (int i = 0; i + 1 < lines.Count; i += 2)
      {
        int code = int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture);
        string value = lines[i + 1].Trim();
        if (code == 0)
        {
          // A 0 code with any other value ends the current style, and its lines are skipped until
          // the next 0 MLSTYLE; leaving element mode makes the next 62 a fill colour again.
          style = value == "MLSTYLE" ? new MlineStyle() : null;
          if (style != null)
            styles.Add(style);
          inElements = false;
        }
        if (style == null)
          continue;
        switch (code)
        {
          case 2: style.Name = value; break;
          case 3: style.Description = value; break;
          case 70:
            // Each bit sets one property. Example: 19 = 1 + 2 + 16 gives Filled, ShowMiters and
            // StartSquareCap, with every other cap off.
            int flags = int.Parse(value, CultureInfo.InvariantCulture);
            style.Filled = (flags & 1) != 0;
            style.ShowMiters = (flags & 2) != 0;
            style.StartSquareCap = (flags & 16) != 0;
            style.StartInnerArcs = (flags & 32) != 0;
            style.StartRoundCap = (flags & 64) != 0;
            style.EndSquareCap = (flags & 256) != 0;
            style.EndInnerArcs = (flags & 512) != 0;
            style.EndRoundCap = (flags & 1024) != 0;
            break;
          // The file holds degrees and the style holds radians: 90 becomes π/2, about 1.5708.
          case 51: style.StartAngle = double.Parse(value, CultureInfo.InvariantCulture) * Math.PI / 180.0; break;
          case 52: style.EndAngle = double.Parse(value, CultureInfo.InvariantCulture) * Math.PI / 180.0; break;
          case 71: inElements = true; break;
          // The offset is held until the next 62, which pairs with it as one element; a 62 with no
          // 49 before it reuses the last offset read, which is 0 before any.
          case 49: offset = double.Parse(value, CultureInfo.InvariantCulture); break;
          case 62:
            Color color = Color.FromColorIndex(ColorMethod.ByAci, short.Parse(value, CultureInfo.InvariantCulture));
            if (inElements)
              style.Elements.Add(new MlineStyleElement(offset, color));
            else
              style.FillColor = color;
            break;
        }
      }
      return styles;
    }

    private void fileButton__Click(object sender, EventArgs e)
    {
      using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
      {
        dialog.Title = "Load Multiline Style from File";
        dialog.Filter = "Multiline style files (*.mln)|*.mln|All files (*.*)|*.*";
        dialog.FileName = fileName_;
        if (dialog.ShowDialog(this) == DialogResult.OK)
          ReadFile(dialog.FileName);
      }
    }

    private void okButton__Click(object sender, EventArgs e)
    {
      Database database = Application.DocumentManager.MdiActiveDocument.Database;
      using (Transaction trans = database.TransactionManager.StartTransaction())
      {
        DBDictionary dict = (DBDictionary)trans.GetObject(database.MLStyleDictionaryId, OpenMode.ForWrite);
        // Each item's Index maps back into styles_. With nothing selected, nothing is written, but
        // the transaction still commits.
        foreach (ListViewItem item in stylesListView_.SelectedItems)
        {
          MlineStyle loaded = styles_[item.Index];
          if (dict.Contains(loaded.Name))
          {
            // An existing style of that name takes the file's values and keeps its own id; the
            // parsed object stays out of the drawing.
            Util.CopyStyle(loaded, (MlineStyle)trans.GetObject(dict.GetAt(loaded.Name), OpenMode.ForWrite));
            continue;
          }
          // For a new name the parsed object itself goes in, and AddNewlyCreatedDBObject registers
          // it with the transaction so that Commit keeps it.
          dict.SetAt(loaded.Name, loaded);
          trans.AddNewlyCreatedDBObject(loaded, true);
        }
        trans.Commit();
      }
    }

    private void helpButton__Click(object sender, EventArgs e)
    {
      HelpUtil.InvokeMlstyleLoadHelp();
    }

    private void InitializeComponent()
    {
      this.fileButton_ = new System.Windows.Forms.Button();
      this.fileLabel_ = new System.Windows.Forms.Label();
      this.stylesListView_ = new System.Windows.Forms.ListView();
      this.okButton_ = new System.Windows.Forms.Button();
      this.cancelButton_ = new System.Windows.Forms.Button();
      this.helpButton_ = new System.Windows.Forms.Button();
      this.SuspendLayout();

      this.fileButton_.Location = new System.Drawing.Point(12, 9);
      this.fileButton_.Name = "fileButton_";
      this.fileButton_.Size = new System.Drawing.Size(75, 23);
      this.fileButton_.TabIndex = 0;
      this.fileButton_.Text = "&File...";
      this.fileButton_.Click += new System.EventHandler(this.fileButton__Click);

      this.fileLabel_.Location = new System.Drawing.Point(95, 13);
      this.fileLabel_.Name = "fileLabel_";
      this.fileLabel_.Size = new System.Drawing.Size(257, 16);

      this.stylesListView_.HideSelection = false;
      this.stylesListView_.Location = new System.Drawing.Point(12, 40);
      this.stylesListView_.MultiSelect = true;
      this.stylesListView_.Name = "stylesListView_";
      this.stylesListView_.Size = new System.Drawing.Size(340, 150);
      this.stylesListView_.TabIndex = 1;
      this.stylesListView_.View = System.Windows.Forms.View.List;

      this.okButton_.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton_.Location = new System.Drawing.Point(111, 200);
      this.okButton_.Name = "okButton_";
      this.okButton_.Size = new System.Drawing.Size(75, 23);
      this.okButton_.TabIndex = 2;
      this.okButton_.Text = "OK";
      this.okButton_.Click += new System.EventHandler(this.okButton__Click);

      this.cancelButton_.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton_.Location = new System.Drawing.Point(194, 200);
      this.cancelButton_.Name = "cancelButton_";
      this.cancelButton_.Size = new System.Drawing.Size(75, 23);
      this.cancelButton_.TabIndex = 3;
      this.cancelButton_.Text = "Cancel";

      this.helpButton_.Location = new System.Drawing.Point(277, 200);
      this.helpButton_.Name = "helpButton_";
      this.helpButton_.Size = new System.Drawing.Size(75, 23);
      this.helpButton_.TabIndex = 4;
      this.helpButton_.Text = "&Help";
      this.helpButton_.Click += new System.EventHandler(this.helpButton__Click);

      this.AcceptButton = this.okButton_;
      this.CancelButton = this.cancelButton_;
      this.ClientSize = new System.Drawing.Size(364, 235);
      this.Controls.Add(this.fileButton_);
      this.Controls.Add(this.fileLabel_);
      this.Controls.Add(this.stylesListView_);
      this.Controls.Add(this.okButton_);
      this.Controls.Add(this.cancelButton_);
      this.Controls.Add(this.helpButton_);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MlineStyleLoadForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Load Multiline Styles";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
