// Stand-in for the host's OLE DB automation interface IOleDbRowUpdatingEventArgs (building-design layer): not the real host.
// Rebuilt from the members that part 010's wrappers implement, with their names and types.
using System.Runtime.InteropServices;

namespace Autodesk.Aec.OleDb32
{
    [ComVisible(true)]
    public interface IOleDbRowUpdatingEventArgs
    {
        object Row { get; }

        int StatementType { get; }

        int Status { get; set; }
    }
}
