// Stand-in for the building-design layer's DictionaryZoneStyle (styles in the named objects dictionary "AEC_ZONE_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class DictionaryZoneStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryZoneStyle(Database db) : base(db, "AEC_ZONE_STYLES") { }
    }
}
