// Stand-in for the host's OLE DB automation interface IOleDbConnection (building-design layer): not the real host.
// Rebuilt from the members that part 010's wrappers implement, with their names and types.
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.OleDb32
{
    [ComVisible(true)]
    public interface IOleDbConnection
    {
        void Open();

        void Close();

        void Dispose();

        object GetOleDbSchemaTable(Guid schema, object[] restrictions);

        object GetOleDbSchemaTableAsXML(Guid schema, object[] restrictions);

        IOleDbCommand CreateCommand();

        IOleDbTransaction BeginTransaction();

        int State { get; }
    }
}
