using Autodesk.AutoCAD.DatabaseServices;

namespace CollaborationInterop
{
    /// <summary>
    /// The drive folder as last recorded in the user's registry, for when the drive client does not answer.
    /// </summary>
    public static class RegistryUtils
    {
        public static string GetRootFolder()
        {
            using (var key = Autodesk.AutoCAD.Runtime.Registry.CurrentUser.OpenSubKey(
                       string.Format("{0}\\CloudCollaboration", HostApplicationServices.Current.UserRegistryProductRootKey)))
            {
                return key?.GetValue("DocsFolder") as string ?? string.Empty;
            }
        }
    }
}
