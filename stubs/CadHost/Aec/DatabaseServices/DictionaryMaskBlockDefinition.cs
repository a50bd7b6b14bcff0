// Stand-in for the building-design layer's DictionaryMaskBlockDefinition (styles in the named objects dictionary "AEC_MASK_DEFS"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class DictionaryMaskBlockDefinition : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryMaskBlockDefinition(Database db) : base(db, "AEC_MASK_DEFS") { }
    }
}
