// Stand-in for the building-design layer's DictionaryRoofSlabStyle (styles in the named objects dictionary "AEC_ROOFSLAB_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class DictionaryRoofSlabStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryRoofSlabStyle(Database db) : base(db, "AEC_ROOFSLAB_STYLES") { }
    }
}
