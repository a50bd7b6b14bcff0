// Stand-in for the building-design layer's DictionaryDoorStyle (styles in the named objects dictionary "AEC_DOOR_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class DictionaryDoorStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryDoorStyle(Database db) : base(db, "AEC_DOOR_STYLES") { }
    }
}
