// Stand-in for the building-design layer's DictionaryWindowStyle (styles in the named objects dictionary "AEC_WINDOW_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class DictionaryWindowStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryWindowStyle(Database db) : base(db, "AEC_WINDOW_STYLES") { }
    }
}
