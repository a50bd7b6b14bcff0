// Stand-in for the host's BuiltinType enumeration: not the real host. Members are the ones the parts name.
namespace Autodesk.Aec
{
    public enum BuiltinType
    {
        Angle,
        BT_Area,
        BT_Unitless,
        Boolean,
        DISTANCE,
        Distance,
        Int32,
        Length,
        NoUnitConversion,
        None,
        NotUsed,
        Real,
        Unknown,
        none,
    }
}
