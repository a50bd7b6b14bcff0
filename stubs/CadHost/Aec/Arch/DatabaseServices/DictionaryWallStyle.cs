// Stand-in for the building-design layer's DictionaryWallStyle (styles in the named objects dictionary "AEC_WALL_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class DictionaryWallStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryWallStyle(Database db) : base(db, "AEC_WALL_STYLES") { }
    }
}
