// Stand-in for the building-design layer's DictionaryMultiViewPartStyle (styles in the named objects dictionary "AECB_MVPART_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DictionaryMultiViewPartStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryMultiViewPartStyle(Database db) : base(db, "AECB_MVPART_STYLES") { }
    }
}
