/*
 * A fixed-size modal dialog with three labelled text boxes (name, paper units, drawing units) and
 * a hidden note label that subclasses can fill and show. The constructor lays out every control
 * from localized strings, and subclasses then prefill the boxes. OK_Click parses and checks the
 * input and only closes the dialog with OK after copying the values into the public out fields.
 * Cancel closes the dialog through the form's CancelButton.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.ScaleList
{
  /// <summary>
  /// What ScaleListAdd and ScaleListEdit share: a scale name and its ratio (paper units = drawing units).
  /// OK checks them and hands them on in outString / outNum / outDenom; a cancelled dialog leaves outString
  /// empty and both numbers 0, which ScaleListForm ignores.
  /// </summary>
  public class ScaleEntryForm : Form
  {
    public string outString = "";
    public double outNum;
    public double outDenom;

    protected TextBox NameBox = new TextBox();
    protected TextBox PaperUnits = new TextBox();
    protected TextBox DrawingUnits = new TextBox();
    protected Label NoteLabel = new Label();
    private Button OK = new Button();
    private Button Cancel = new Button();
    /// <summary>
    /// These names are refused without regard to case, in addition to existing scales. A null list
    /// becomes an empty one so that OK_Click can always call Exists.
    /// </summary>
    private readonly List<string> refusedNames;

    protected ScaleEntryForm(string titleKey, List<string> refusedNames)
    {
      this.refusedNames = refusedNames ?? new List<string>();
      Text = Str(titleKey);
      ClientSize = new Size(320, 170);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;

      // The rows are 32 pixels apart, and each label is placed 3 pixels below the top of its box.
      AddRow("nameLabel", NameBox, "NameBox", 12);
      AddRow("paperLabel", PaperUnits, "PaperUnits", 44);
      AddRow("drawingLabel", DrawingUnits, "DrawingUnits", 76);
      NoteLabel.Name = "NoteLabel";
      NoteLabel.SetBounds(12, 104, 296, 28);
      NoteLabel.Visible = false;
      Controls.Add(NoteLabel);

      OK.Name = "OK";
      OK.Text = Str("okButton");
      OK.SetBounds(152, 136, 75, 24);
      OK.Click += OK_Click;
      Cancel.Name = "Cancel";
      Cancel.Text = Str("cancelButton");
      Cancel.SetBounds(233, 136, 75, 24);
      // Only Cancel carries a DialogResult. OK closes the dialog only when OK_Click sets one after
      // validation, and Enter reaches OK_Click through AcceptButton.
      Cancel.DialogResult = DialogResult.Cancel;
      Controls.Add(OK);
      Controls.Add(Cancel);
      AcceptButton = OK;
      CancelButton = Cancel;
    }

    private void AddRow(string labelKey, TextBox box, string name, int y)
    {
      Label label = new Label { Text = Str(labelKey), AutoSize = false };
      label.SetBounds(12, y + 3, 150, 20);
      box.Name = name;
      box.SetBounds(168, y, 140, 20);
      Controls.Add(label);
      Controls.Add(box);
    }

    protected static string Str(string key) => ResourceUtil.GetString(typeof(ScaleListStrings), key);

    /// <summary>
    /// The value is formatted in the current culture, the same culture OK_Click parses with, so a
    /// prefilled value reads back unchanged: under a comma-decimal culture 0.5 shows as "0,5".
    /// </summary>
    protected static string Number(double value) => value.ToString(CultureInfo.CurrentCulture);

    private void OK_Click(object sender, EventArgs e)
    {
      string name = NameBox.Text.Trim();
      double num, denom;
      // The name is rejected if it is empty after trimming. Each number is rejected if it does not
      // parse or is not positive: "1:2" fails TryParse and "0" fails the test num <= 0, so no zero
      // or negative part reaches the out fields.
      if (name.Length < 1 ||
          !double.TryParse(PaperUnits.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out num) || num <= 0 ||
          !double.TryParse(DrawingUnits.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out denom) || denom <= 0)
      {
        Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(Str("invalidScale"));
        return;
      }
      // The duplicate check uses the trimmed name and the parsed ratio. The dialog stays open so
      // the user can correct the entry.
      if (ScaleListForm.IsExistingScale(name, num, denom) ||
          refusedNames.Exists(s => String.Compare(s, name, true) == 0))
      {
        Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(
          ResourceUtil.FormatByLocale(typeof(ScaleListStrings), "scaleAlreadyExists", name));
        return;
      }
      outString = name;
      outNum = num;
      outDenom = denom;
      DialogResult = DialogResult.OK;
    }
  }
}
