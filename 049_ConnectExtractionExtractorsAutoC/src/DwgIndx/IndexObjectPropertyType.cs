namespace Autodesk.AutoCAD.DwgIndx
{
    /// <summary>The kind of value an index property holds.</summary>
    public enum IndexObjectPropertyType
    {
        String,
        Int64,
        Bool,
        DateTime,
        Image,
    }
}
