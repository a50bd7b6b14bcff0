namespace Autodesk.AutoCAD.ScaleList
{
  /// <summary>The scale list's string table: its strings are the resources ScaleListStrings.resx.</summary>
  internal class ScaleListStrings
  {
  }
}
