// Stand-in for the building-design layer's DictionaryMultiViewBlockDefinition (styles in the named objects dictionary "AEC_MVBLOCK_DEFS"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class DictionaryMultiViewBlockDefinition : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryMultiViewBlockDefinition(Database db) : base(db, "AEC_MVBLOCK_DEFS") { }
    }
}
