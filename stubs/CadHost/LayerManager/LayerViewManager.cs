// Stand-in for the host CAD program's layer manager palette: the palette's view of the drawing (not the real host).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.LayerManager
{
    public class LayerViewManager
    {
        public Database CurrentDatabase => HostApplicationServices.WorkingDatabase;
        public LayerFilter CurrentFilter { get; set; } = new LayerFilter();
    }
}
