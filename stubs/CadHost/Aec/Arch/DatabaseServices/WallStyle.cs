// Stand-in for the building-design layer's wall style: not the real host.
namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class WallStyle : Autodesk.Aec.DatabaseServices.DictionaryRecord
    {
    }
}
