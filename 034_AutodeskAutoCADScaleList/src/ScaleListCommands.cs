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
  }
}
