// Stand-in for the host's PropertyCollectionBehaviorType enumeration: not the real host. Members are the ones the parts name.
namespace Autodesk.Aec.PropertyManagement
{
    public enum PropertyCollectionBehaviorType
    {
        Aggregate,
        BehaviorMulti,
        BehaviorSingle,
        Collection,
        CommonValues,
        Disjoint,
        Dynamic,
        EXPAND,
        ExternalOnly,
        PropertyProvider,
        Replace,
        ShowPrimaryOnly,
        SingleObjectType,
        SingleStatic,
        Type,
        TypeAndName,
        Union,
    }
}
