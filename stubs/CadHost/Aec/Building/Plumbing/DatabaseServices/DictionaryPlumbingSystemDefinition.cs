// Stand-in for the building-design layer's DictionaryPlumbingSystemDefinition (styles in the named objects dictionary "AECB_PLUMBING_SYSTEM_DEFINITIONS"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Plumbing.DatabaseServices
{
    public class DictionaryPlumbingSystemDefinition : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryPlumbingSystemDefinition(Database db) : base(db, "AECB_PLUMBING_SYSTEM_DEFINITIONS") { }
    }
}
