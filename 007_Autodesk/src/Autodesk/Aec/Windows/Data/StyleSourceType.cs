namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// Where a style source's drawings come from (the three drawing sources of IStyleContext).
    /// </summary>
    public enum StyleSourceType
    {
        ContentLibrary,
        ProjectStandards,
        OpenedFiles
    }
}
