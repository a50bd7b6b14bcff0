// Stand-in for the building-design layer's DictionaryStairStyle (styles in the named objects dictionary "AEC_STAIR_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class DictionaryStairStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryStairStyle(Database db) : base(db, "AEC_STAIR_STYLES") { }
    }
}
