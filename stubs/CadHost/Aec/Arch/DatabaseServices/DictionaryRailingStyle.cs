// Stand-in for the building-design layer's DictionaryRailingStyle (styles in the named objects dictionary "AEC_RAILING_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class DictionaryRailingStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryRailingStyle(Database db) : base(db, "AEC_RAILING_STYLES") { }
    }
}
