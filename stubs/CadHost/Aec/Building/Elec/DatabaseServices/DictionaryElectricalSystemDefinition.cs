// Stand-in for the building-design layer's DictionaryElectricalSystemDefinition (styles in the named objects dictionary "AECB_ELECTRICAL_SYSTEM_DEFINITIONS"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class DictionaryElectricalSystemDefinition : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryElectricalSystemDefinition(Database db) : base(db, "AECB_ELECTRICAL_SYSTEM_DEFINITIONS") { }
    }
}
