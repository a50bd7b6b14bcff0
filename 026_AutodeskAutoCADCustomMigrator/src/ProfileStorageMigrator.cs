namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Migrates the storage file (.aws) of one profile; a vertical product hands its own one out
    /// through VerticalMigratorManager.GetProfileStorageMigrator.
    /// </summary>
    public class ProfileStorageMigrator
    {
        public IXmlLog Logger { get; private set; }
        public string SrcRegRootKey { get; private set; }
        public string DstRegRootKey { get; private set; }
        public string ProfileName { get; private set; }

        public ProfileStorageMigrator(IXmlLog logger, string srcRegRootKey, string dstRegRootKey, string profileName)
        {
            Logger = logger;
            SrcRegRootKey = srcRegRootKey;
            DstRegRootKey = dstRegRootKey;
            ProfileName = profileName;
        }
    }
}
