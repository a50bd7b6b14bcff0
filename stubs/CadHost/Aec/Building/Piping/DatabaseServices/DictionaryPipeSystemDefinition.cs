// Stand-in for the building-design layer's DictionaryPipeSystemDefinition (styles in the named objects dictionary "AECB_PIPE_SYSTEM_DEFINITIONS"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Piping.DatabaseServices
{
    public class DictionaryPipeSystemDefinition : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryPipeSystemDefinition(Database db) : base(db, "AECB_PIPE_SYSTEM_DEFINITIONS") { }
    }
}
