// Stand-in for the host's ribbon button that runs a command: not the real host.
namespace Autodesk.AutoCAD.Ribbon
{
    public class RibbonCommandButton : Autodesk.Windows.RibbonCommandItem
    {
        public string CommandParameter { get; set; }
    }
}
