namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// Where a composite enumerable stands: not walked yet, being walked (items are recorded into its
    /// cache), or walked once (later enumerations read the cache).
    /// </summary>
    internal enum EnumeratingStatus
    {
        NotStarted,
        Enumerating,
        Enumerated
    }
}
