namespace Autodesk.AutoCAD.ScaleList
{
  /// <summary>Edit Scale: the selected row (ScaleListForm.editIndex), with a note when objects use it.</summary>
  public class ScaleListEdit : ScaleEntryForm
  {
    public ScaleListEdit(bool isReferenced)
      : base("IDS_EDIT_SCALE", null)
    {
      int i = ScaleListForm.editIndex;
      NameBox.Text = ScaleListForm.mScaleStrList[i];
      PaperUnits.Text = Number(ScaleListForm.mScaleNumList[i]);
      DrawingUnits.Text = Number(ScaleListForm.mScaleDenomList[i]);
      NoteLabel.Text = Str("refScaleNote");
      NoteLabel.Visible = isReferenced;
    }
  }
}
