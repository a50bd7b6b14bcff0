// Parts 046 and 041: the raster-image ribbon toggle for "auto close loops" follows its setting (a host
// system variable) when the data layer dispatches a change, as the add-in does after changing it.
// Run from the repository root:
//   xvfb-run -a csharp -r:out/CadHost.exe -r:out/046_AutodeskRasterDesign.dll -r:out/041_AutodeskRasterDesignRibbon.dll examples/041_raster_ribbon.cs
CadHost.Host.Reset();
var toggle = Autodesk.RasterDesign.Ribbon.BindingsMgd.instance.depend_auto_close_loops;
System.Console.WriteLine("AutoCloseLoops toggle checked: " + toggle.IsChecked);
new Autodesk.RasterDesign.ApplicationServices.VtVariables().setValue("AutoCloseLoops", false);
Autodesk.RasterDesign.ApplicationServices.AeciRibbonEventManager.dispatchEvent("AutoCloseLoops");
System.Console.WriteLine("after the variable is set off and dispatchEvent: " + toggle.IsChecked);
