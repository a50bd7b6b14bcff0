// Stand-in for the host's OLE DB automation interface IOleDbCommand (building-design layer): not the real host.
// Rebuilt from the members that part 010's wrappers implement, with their names and types.
using System.Runtime.InteropServices;

namespace Autodesk.Aec.OleDb32
{
    [ComVisible(true)]
    public interface IOleDbCommand
    {
        string CommandText { get; set; }

        int CommandType { get; set; }

        int ExecuteNonQuery();

        void Dispose();

        IOleDbParameterCollection Parameters { get; }

        IOleDbDataReader ExecuteReader();

        IOleDbDataReader ExecuteReader2(object behavior);

        IOleDbTransaction Transaction { get; set; }

        object ExecuteScalar();

        IOleDbDataReader ExecuteReaderX(object behavior);

        object ExecuteScalarX();
    }
}
