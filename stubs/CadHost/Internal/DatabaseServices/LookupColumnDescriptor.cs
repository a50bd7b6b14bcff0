// Stand-in for the host CAD program's description of one column of a lookup table: not the real host.
namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class LookupColumnDescriptor
    {
        public uint ConnectableId { get; set; }
        public string ConnectionName { get; set; } = "";
        public int PropertyType { get; set; }
        public int PropertyUnits { get; set; }
        public bool IsOutputColumn { get; set; }
        public bool IsInvertible { get; set; }
        public string UnmatchedValue { get; set; } = "";
    }
}
