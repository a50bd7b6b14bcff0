// Stand-in for the host's OLE DB automation interface IOleDbDataReader (building-design layer): not the real host.
// Rebuilt from the members that part 010's wrappers implement, with their names and types.
using System.Runtime.InteropServices;

namespace Autodesk.Aec.OleDb32
{
    [ComVisible(true)]
    public interface IOleDbDataReader
    {
        bool Read();

        object GetObject(string name);

        void Close();

        object GetValue(int ordinal);

        int GetValuesEx(out object[] values);

        string GetName(int index);

        string GetDataTypeName(int index);

        int GetInt32(int ordinal);

        string GetString(int ordinal);

        bool GetBoolean(int ordinal);

        double GetDouble(int ordinal);

        bool IsDBNull(int ordinal);

        int FieldCount { get; }

        object GetObjectX(string name);

        object GetValueX(int ordinal);
    }
}
