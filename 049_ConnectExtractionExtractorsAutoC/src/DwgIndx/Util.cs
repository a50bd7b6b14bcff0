using System.Globalization;

namespace Autodesk.AutoCAD.DwgIndx
{
    public static class Util
    {
        /// <summary>The moniker of a property: property set id, property id or name, data type.</summary>
        public static string BuildMonikerString(string propertySetId, string propertyName, string dataType)
            => propertySetId + "/" + propertyName + "/" + dataType;

        public static string BuildMonikerString(string propertySetId, int propertyId, string dataType)
            => BuildMonikerString(propertySetId, propertyId.ToString(CultureInfo.InvariantCulture), dataType);
    }
}
