// Stand-in for the building-design layer's DictionaryPolygonStyle (styles in the named objects dictionary "AEC_POLYGON_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class DictionaryPolygonStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryPolygonStyle(Database db) : base(db, "AEC_POLYGON_STYLES") { }
    }
}
