// Stand-in for the building-systems layer's source of a catalog field's value: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum DataSource
    {
        DataSourceEmpty = 0,
        kNil = DataSourceEmpty,
        DataSourceUnknown = 1,
        ConstantList = 2,
        Default = 3,
        Text = 4,
    }
}
