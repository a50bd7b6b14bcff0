// Stand-in for the building-design layer's DictionarySchematicPipeFittingStyle (styles in the named objects dictionary "AECB_SCHEMATIC_PIPE_FITTING_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Plumbing.DatabaseServices
{
    public class DictionarySchematicPipeFittingStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionarySchematicPipeFittingStyle(Database db) : base(db, "AECB_SCHEMATIC_PIPE_FITTING_STYLES") { }
    }
}
