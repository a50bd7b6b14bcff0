// Stand-in for the host's DataType (Autodesk.Aec.PropertyData): not the real host.

namespace Autodesk.Aec.PropertyData
{
    public enum DataType
    {
        Integer,
        Real,
        Text,
        TrueFalse,
        AutoIncrement,
        AlphaIncrement,
    }
}
