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
    }
}
