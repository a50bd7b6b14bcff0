namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// One user material library that the material browser lists.
    /// </summary>
    public class UserMatLibEntry
    {
        /// <summary>Full path of the library file (.adsklib).</summary>
        public string Path { get; set; }

        public UserMatLibEntry(string path)
        {
            Path = path;
        }
    }
}
