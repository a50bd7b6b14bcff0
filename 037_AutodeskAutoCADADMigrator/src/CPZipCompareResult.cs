namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 zip files results: as for folders, with the archives' entry names.
    /// </summary>
    public class CPZipCompareResult : CPFolderCompareResult
    {
        public CPZipCompareResult(string baseZip, string refZip)
            : base(baseZip, refZip, "ZipCompareRoot", "BaseFile", "ReferenceFile")
        {
        }
    }
}
