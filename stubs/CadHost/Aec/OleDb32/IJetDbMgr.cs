// Stand-in for the host's OLE DB automation interface IJetDbMgr (building-design layer): not the real host.
// Rebuilt from the members that part 010's wrappers implement, with their names and types.
using System.Runtime.InteropServices;

namespace Autodesk.Aec.OleDb32
{
    [ComVisible(true)]
    public interface IJetDbMgr
    {
        IOleDbConnection CreateOleDbConnection(string initString);

        IOleDbCommand CreateOleDbCommand(string commandString, IOleDbConnection pOleDbConn);

        IOleDbParameter CreateOleDbParameter(string paramString, int lOleDbType);

        IOleDbParameter CreateOleDbParameter2(string paramString, object value);

        IOleDbDataAdapter CreateOleDbDataAdapter(string paramString, IOleDbConnection pOleDbConn);

        IOleDbCommandBuilder CreateOleDbCommandBuilder(IOleDbDataAdapter adapter);

        IOleDbParameter CreateOleDbParameterX(string paramString, object value);
    }
}
