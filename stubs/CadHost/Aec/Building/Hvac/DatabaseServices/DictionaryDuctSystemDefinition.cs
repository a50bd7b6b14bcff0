// Stand-in for the building-design layer's DictionaryDuctSystemDefinition (styles in the named objects dictionary "AECB_DUCT_SYSTEM_DEFINITIONS"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Hvac.DatabaseServices
{
    public class DictionaryDuctSystemDefinition : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryDuctSystemDefinition(Database db) : base(db, "AECB_DUCT_SYSTEM_DEFINITIONS") { }

        /// <summary>The drawing's "Standard" duct system (ObjectId.Null when it has none).</summary>
        public static Autodesk.AutoCAD.DatabaseServices.ObjectId GetStandardDefinition(Database db) => new DictionaryDuctSystemDefinition(db).Find("Standard");
    }
}
