// Stand-in for the building-design layer's DictionaryMemberStyle (styles in the named objects dictionary "AEC_MEMBER_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    public class DictionaryMemberStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryMemberStyle(Database db) : base(db, "AEC_MEMBER_STYLES") { }
    }
}
