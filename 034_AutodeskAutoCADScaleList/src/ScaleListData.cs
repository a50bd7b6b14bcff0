using System.Collections.Generic;

namespace Autodesk.AutoCAD.ScaleList
{
  /// <summary>
  /// One default scale list (imperial or metric) while the default lists are edited: the names as read,
  /// the current names, the two parts of each ratio, the count and the unit scale's name.
  /// </summary>
  public class ScaleListData
  {
    public List<string> mOldScaleStrList = new List<string>();
    public List<string> mScaleStrList = new List<string>();
    public List<double> mScaleNumList = new List<double>();
    public List<double> mScaleDenomList = new List<double>();
    public int scaleCount;
    public string unitScaleName;
  }
}
