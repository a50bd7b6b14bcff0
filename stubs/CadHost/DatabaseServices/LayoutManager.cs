// Stand-in for the host CAD program's LayoutManager: not the real host. Works on the working drawing.
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class LayoutManager
    {
        public static LayoutManager Current { get; } = new LayoutManager();

        private static Database Db => HostApplicationServices.WorkingDatabase;

        public string CurrentLayout
        {
            get => Db.CurrentLayout;
            set => Db.CurrentLayout = value;
        }

        public ObjectId GetLayoutId(string name)
        {
            var layout = Db.FindLayout(name);
            if (layout == null) throw new Exception(ErrorStatus.KeyNotFound, "eKeyNotFound: " + name);
            return layout.ObjectId;
        }

        public bool LayoutExists(string name) => Db.FindLayout(name) != null;
        public int LayoutCount => Db.Layouts().Count;
    }
}
