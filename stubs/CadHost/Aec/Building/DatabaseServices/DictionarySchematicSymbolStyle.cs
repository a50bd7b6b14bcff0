// Stand-in for the building-design layer's DictionarySchematicSymbolStyle (styles in the named objects dictionary "AECB_SCHEMATIC_SYMBOL_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DictionarySchematicSymbolStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionarySchematicSymbolStyle(Database db) : base(db, "AECB_SCHEMATIC_SYMBOL_STYLES") { }
    }
}
