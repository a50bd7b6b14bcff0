// Stand-in for the building-design layer's DictionaryDeviceStyle (styles in the named objects dictionary "AECB_DEVICE_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class DictionaryDeviceStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryDeviceStyle(Database db) : base(db, "AECB_DEVICE_STYLES") { }
    }
}
