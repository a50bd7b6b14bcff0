// Stand-in for the building-design layer's DictionarySpaceStyle (styles in the named objects dictionary "AEC_SPACE_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class DictionarySpaceStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionarySpaceStyle(Database db) : base(db, "AEC_SPACE_STYLES") { }
    }
}
