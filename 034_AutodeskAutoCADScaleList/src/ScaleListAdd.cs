using System.Collections.Generic;

namespace Autodesk.AutoCAD.ScaleList
{
  /// <summary>Add Scale: a new name and ratio; the names of the list and of xref scales are refused.</summary>
  public class ScaleListAdd : ScaleEntryForm
  {
    public ScaleListAdd(List<string> xrefScales, int measurement)
      : base("IDS_ADD_SCALE", xrefScales)
    {
      PaperUnits.Text = Number(1.0);
      DrawingUnits.Text = Number(1.0);
    }
  }
}
