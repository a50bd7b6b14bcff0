// Stand-in for the host's OLE DB automation interface IOleDbCommandBuilder (building-design layer): not the real host.
// Rebuilt from the members that part 010's wrappers implement, with their names and types.
using System.Runtime.InteropServices;

namespace Autodesk.Aec.OleDb32
{
    [ComVisible(true)]
    public interface IOleDbCommandBuilder
    {
        IOleDbCommand GetUpdateCommand();

        IOleDbCommand GetInsertCommand();

        IOleDbCommand GetDeleteCommand();

        string QuotePrefix { get; set; }

        string QuoteSuffix { get; set; }
    }
}
