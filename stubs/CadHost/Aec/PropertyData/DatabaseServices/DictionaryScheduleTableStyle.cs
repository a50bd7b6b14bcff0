// Stand-in for the building-design layer's DictionaryScheduleTableStyle (styles in the named objects dictionary "AEC_SCHEDULE_TABLE_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class DictionaryScheduleTableStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryScheduleTableStyle(Database db) : base(db, "AEC_SCHEDULE_TABLE_STYLES") { }
    }
}
