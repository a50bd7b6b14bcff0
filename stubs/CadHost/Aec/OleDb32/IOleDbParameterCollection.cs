// Stand-in for the host's OLE DB automation interface IOleDbParameterCollection (building-design layer): not the real host.
// Rebuilt from the members that part 010's wrappers implement, with their names and types.
using System.Runtime.InteropServices;

namespace Autodesk.Aec.OleDb32
{
    [ComVisible(true)]
    public interface IOleDbParameterCollection
    {
        IOleDbParameter Add(string parameterName, int oleDbType);

        IOleDbParameter AddParam(IOleDbParameter oleDbParameter);

        IOleDbParameter AddWithValue(string parameterName, object value);

        IOleDbParameter AddWithValueX(string parameterName, object value);

        void Clear();
    }
}
