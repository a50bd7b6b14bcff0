// Stand-in for the host's CompareType enumeration: not the real host. Members are the ones the parts name.
namespace Autodesk.Aec.PropertyManagement
{
    public enum CompareType
    {
        BUILTIN,
        CaseInsensitive,
        CompareAll,
        Custom,
        CustomEqualityResult,
        Equal,
        Equals,
        Exactly,
        None,
        Object,
        POSITION,
        Special,
        String,
    }
}
