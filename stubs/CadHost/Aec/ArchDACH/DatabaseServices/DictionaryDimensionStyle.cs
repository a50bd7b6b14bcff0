// Stand-in for the building-design layer's DictionaryDimensionStyle (styles in the named objects dictionary "AEC_DIMENSION_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.ArchDACH.DatabaseServices
{
    public class DictionaryDimensionStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryDimensionStyle(Database db) : base(db, "AEC_DIMENSION_STYLES") { }
    }
}
