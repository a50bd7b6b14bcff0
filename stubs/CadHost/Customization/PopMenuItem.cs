// Stand-in for the host CAD program's pull-down menu item: not the real host.
namespace Autodesk.AutoCAD.Customization
{
    public class PopMenuItem
    {
        public string ElementID { get; set; }

        public string Name { get; set; }
    }
}
