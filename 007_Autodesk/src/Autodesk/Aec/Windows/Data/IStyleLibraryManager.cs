namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// The managed cache of style data (dictionaries and previews per style file) that the native
    /// style helper asks for; Save writes it back.
    /// </summary>
    public interface IStyleLibraryManager
    {
        IDictionaryData GetStyleDictionary(string filePath, string dictName, bool bCreate);

        void Save();
    }
}
