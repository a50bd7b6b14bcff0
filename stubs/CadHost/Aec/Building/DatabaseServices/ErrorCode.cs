// Stand-in for the building-systems layer's error codes: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum ErrorCode
    {
        TableDataMissingError = 1,
        NeedGreaterOffset = 2,
        NoRecordsMatched = 3,
    }
}
