// Stand-in for the building-design layer's DictionaryPanelStyle (styles in the named objects dictionary "AECB_PANEL_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class DictionaryPanelStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryPanelStyle(Database db) : base(db, "AECB_PANEL_STYLES") { }
    }
}
