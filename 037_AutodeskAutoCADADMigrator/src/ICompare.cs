namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// One comparison of a base and a reference: Compare runs it and returns its result.
    /// </summary>
    public interface ICompare
    {
        ICompareResult Compare();
    }
}
