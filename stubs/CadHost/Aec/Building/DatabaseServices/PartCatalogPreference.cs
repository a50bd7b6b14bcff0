// Stand-in for the building-systems layer's part catalog preference: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class PartCatalogPreference
    {
        public BuiltInShape StartShape { get; set; }
        public BuiltInShape EndShape { get; set; }
        public ConnectionType ConnectionType { get; set; } = ConnectionType.kWildCard;
        public string PartGUID { get; set; }
    }
}
