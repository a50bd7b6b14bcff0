// Stand-in for the host's OLE DB automation interface IOleDbDataAdapter (building-design layer): not the real host.
// Rebuilt from the members that part 010's wrappers implement, with their names and types.
using System.Runtime.InteropServices;

namespace Autodesk.Aec.OleDb32
{
    [ComVisible(true)]
    public interface IOleDbDataAdapter
    {
        int FillEx(ref object dataSet, string bstrTableName);

        int UpdateEx(ref object dataSet, string bstrTableName);

        int FillDataSetXml(ref object dataSetXml, string bstrTableName);

        int UpdateDataSetXml(string dataSetXml, string diffGramXml, string bstrTableName);
    }
}
