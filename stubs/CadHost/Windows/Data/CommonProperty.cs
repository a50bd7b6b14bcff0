// Stand-in for the host's common property of the bound selection: not the real host. Its value is the one
// all selected objects share, or null when they differ.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Windows.Data
{
    public class CommonProperty
    {
        private readonly Selection selection;
        private readonly string name;

        internal CommonProperty(Selection selection, string name) { this.selection = selection; this.name = name; }

        private static DBObject Open(Transaction t, object item) => t.GetObject(((IDataItem)item).ObjectId, OpenMode.ForRead);

        internal bool Exists()
        {
            if (selection.Count == 0) return false;
            object first = selection[0];
            using (Transaction t = ((IDataItem)first).ObjectId.Database.TransactionManager.StartOpenCloseTransaction())
                return Open(t, first).GetType().GetProperty(name) != null;
        }

        public object GetValue()
        {
            object common = null;
            bool firstItem = true;
            foreach (object item in selection)
            {
                using (Transaction t = ((IDataItem)item).ObjectId.Database.TransactionManager.StartOpenCloseTransaction())
                {
                    var info = Open(t, item).GetType().GetProperty(name);
                    object value = info?.GetValue(Open(t, item));
                    if (firstItem) { common = value; firstItem = false; }
                    else if (!Equals(common, value)) return null;
                }
            }
            return common;
        }
    }
}
