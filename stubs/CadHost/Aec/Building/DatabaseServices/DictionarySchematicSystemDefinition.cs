// Stand-in for the building-design layer's DictionarySchematicSystemDefinition (styles in the named objects dictionary "AECB_SCHEMATIC_SYSTEM_DEFINITIONS"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class DictionarySchematicSystemDefinition : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionarySchematicSystemDefinition(Database db) : base(db, "AECB_SCHEMATIC_SYSTEM_DEFINITIONS") { }
    }
}
