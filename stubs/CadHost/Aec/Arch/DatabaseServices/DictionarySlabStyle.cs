// Stand-in for the building-design layer's DictionarySlabStyle (styles in the named objects dictionary "AEC_SLAB_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class DictionarySlabStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionarySlabStyle(Database db) : base(db, "AEC_SLAB_STYLES") { }
    }
}
