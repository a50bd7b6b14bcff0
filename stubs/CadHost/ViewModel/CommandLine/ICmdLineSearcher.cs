// Stand-in for the host CAD program's command-line content searcher contract: not the real host.
// A searcher lists name/value pairs; the host matches the typed word against the names and asks the searcher
// for the hint item of a matched pair.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.ViewModel.CommandLine
{
    public interface ICmdLineSearcher
    {
        string GetCommonMatchString();
        string GetSearcherKey();
        string GetSearcherName();
        IEnumerable<NameValuePair> GetNameValueCollection();
        IHintItem CreateHintItem(string name, object value);
    }
}
