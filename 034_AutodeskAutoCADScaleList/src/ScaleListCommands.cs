using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ScaleList
{
  public class ScaleListCommands
  {
    /// <summary>Opens the scale list of the current drawing.</summary>
    [CommandMethod("SCALELISTEDIT", CommandFlags.Modal)]
    public static void ScaleListEdit()
    {
      int measurement = Convert.ToInt32(Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("MEASUREMENT"));
      using (ScaleListForm form = new ScaleListForm(false, measurement))
        Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(form);
    }

    /// <summary>Opens the default scale lists (imperial and metric), the drawing's MEASUREMENT's one shown first.</summary>
    [CommandMethod("DEFAULTSCALELIST", CommandFlags.Modal)]
    public static void DefaultScaleList()
    {
      int measurement = Convert.ToInt32(Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("MEASUREMENT"));
      using (ScaleListForm form = new ScaleListForm(true, measurement))
        Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(form);
    }
  }
}
