// Stand-in for the building-design layer's DictionaryCurtainWallLayoutStyle (styles in the named objects dictionary "AEC_CURTAIN_WALL_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class DictionaryCurtainWallLayoutStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryCurtainWallLayoutStyle(Database db) : base(db, "AEC_CURTAIN_WALL_STYLES") { }
    }
}
