// Stand-in for the building-systems layer's Utility: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public static class Utility
    {
        /// <summary>True for the drawing's "Standard" style or system definition.</summary>
        public static bool IsStandard(ObjectId id)
        {
            var record = id.GetObject(OpenMode.ForRead) as Autodesk.Aec.DatabaseServices.DictionaryRecord;
            return record != null && string.Equals(record.Name, "Standard", System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The shape's name as shown to the user.</summary>
        public static string GetLocalString(BuiltInShape shape) => shape.ToString().TrimStart('k');

        /// <summary>The connection type's name as shown to the user.</summary>
        public static string GetLocalString(ConnectionType type) => type.ToString().TrimStart('k');

        /// <summary>The domain's name as shown to the user (empty when not set).</summary>
        public static string GetLocalString(Domain domain)
        {
            switch (domain)
            {
                case Domain.DomainHvac: return "Duct";
                case Domain.DomainPiping: return "Pipe";
                case Domain.Electrical: return "Electrical";
                case Domain.CableTray: return "Cable Tray";
                case Domain.Conduit: return "Conduit";
                default: return string.Empty;
            }
        }
    }
}
