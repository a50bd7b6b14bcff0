// Stand-in for the building-design layer's DictionaryWindowAssemblyStyle (styles in the named objects dictionary "AEC_WINDOW_ASSEMBLY_STYLES"): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class DictionaryWindowAssemblyStyle : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryWindowAssemblyStyle(Database db) : base(db, "AEC_WINDOW_ASSEMBLY_STYLES") { }
    }
}
