/*
 * Signs a user in to Microsoft Graph through MSAL and uses Graph to turn a OneDrive or SharePoint
 * file into a drive-item path or to download one of its versions. Tokens come from GetAccessToken,
 * whose cache TokenCacheHelper persists per account; the token is then passed to GeneratePath or
 * DownloadFileVersionAsync, which install it on one shared GraphServiceClient. GeneratePath parses
 * the OneDrive settings file with OneDriveIniFile to choose between the user's own drive and a
 * SharePoint library drive. These three public methods block on private async workers, and the
 * failures they catch come back as an empty string.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Microsoft.Graph;
using Microsoft.Identity.Client;
using System.IO;

namespace AcCloudStorage
{
    public class OneDriveService
    {
        /// <summary>
        /// Created on first use by GetAuthenticatedClient and reused afterwards; each call swaps in
        /// the newest token for all later requests.
        /// </summary>
        private static GraphServiceClient graphClient = null;

        private static string[] Scopes = { "user.read", "User.ReadBasic.All", "files.read", "files.read.all" };
        private static string Tenant = "common";
        private static string ClientId;

        private static string ClientIdStaging = "<staging-client-id>";
        private static string ClientIdProduction = "<production-client-id>";
        /// <summary>
        /// Picks the app registration once per process from Utils.GetServer; the default label
        /// shares the Production branch, so any value other than Staging uses the production id.
        /// </summary>
        static OneDriveService()
        {
            var server = Utils.GetServer();
            switch (server)
            {
                default:
                case Utils.Server.Production:
                    ClientId = ClientIdProduction;
                    break;
                case Utils.Server.Staging:
                    ClientId = ClientIdStaging;
                    break;
            }
        }

        /// <summary>
        /// Builds a new MSAL public client on each call against the Azure public cloud with the
        /// "common" authority, and hooks its user token cache to TokenCacheHelper so tokens are
        /// read from and written to the registry.
        /// </summary>
        public static IPublicClientApplication OneDriveServiceInstance()
        {
            var app = PublicClientApplicationBuilder.Create(ClientId)
                                          .WithAuthority(AzureCloudInstance.AzurePublic, Tenant, true)
                                          .Build();

            TokenCacheHelper.EnableSerialization(app.UserTokenCache);
            return app;
        }

        /// <summary>
        /// With bCheckForTokenOnly true only the cache is tried, and an empty string means no
        /// usable cached token. Otherwise, when the silent attempt needs user interaction, the
        /// account picker opens parented to the AutoCAD main window; an interactive failure leaves
        /// authResult null and any other silent failure returns at once, both as an empty string.
        /// </summary>
        private static async Task<string> GetAccessTokenPrivate(bool bCheckForTokenOnly, string strAccountId)
        {
            AuthenticationResult authResult = null;

            IPublicClientApplication app = OneDriveServiceInstance();

            // Set before GetAccountAsync, the first cache access, so TokenCacheHelper's
            // before-access callback loads the registry value stored for this account.
            TokenCacheHelper.AccountId = strAccountId;

            IAccount account = await app.GetAccountAsync(strAccountId);

            if (bCheckForTokenOnly && (account == null))
                return String.Empty;
            try
            {
                authResult = await app.AcquireTokenSilent(Scopes, account).ExecuteAsync();
            }
            catch (MsalUiRequiredException)
            {
                if (bCheckForTokenOnly)
                    return String.Empty;
                try
                {
                    authResult = await app.AcquireTokenInteractive(Scopes)
                                          .WithAccount(account)
                                          .WithParentActivityOrWindow(Autodesk.AutoCAD.ApplicationServices.Core.Application.MainWindow.Handle)
                                          .WithPrompt(Prompt.SelectAccount)
                                          .ExecuteAsync();
                }
                catch (MsalException)
                {
                }
            }
            catch (Exception)
            {
                return String.Empty;
            }
            return authResult != null ? authResult.AccessToken : String.Empty;
        }

        /// <summary>
        /// Task.Run moves the async work to the thread pool, so its awaits never need the calling
        /// thread that .Result blocks; an exception escaping the worker reaches the caller wrapped
        /// in an AggregateException.
        /// </summary>
        public static string GetAccessToken(bool bCheckForTokenOnly, string strAccountId)
        {
            // Synchronous wrapper for async function
            string result = Task.Run(() => GetAccessTokenPrivate(bCheckForTokenOnly, strAccountId)).Result;
            return result;
        }

        /// <summary>
        /// Returns "/me/drive/items/{id}" for the user's own drive or
        /// "/drives/{driveId}/items/{itemId}" for a library drive, or an empty string when an
        /// argument is empty, the settings file is missing or unparseable, no scope matches, or a
        /// Graph call fails. filePath is resolved relative to the chosen drive root or a folder
        /// inside it.
        /// </summary>
        private static async Task<string> GeneratePathPrivate(string iniPath,
                                                              string scopeId,
                                                              string filePath,
                                                              string accessToken)
        {
            if (String.IsNullOrEmpty(iniPath) ||  String.IsNullOrEmpty(scopeId) || 
                String.IsNullOrEmpty(filePath) || String.IsNullOrEmpty(accessToken))
                return String.Empty;

            GraphServiceClient client = GetAuthenticatedClient(accessToken);
            if (client == null)
                return String.Empty;

            if (!System.IO.File.Exists(iniPath))
                return string.Empty;

            OneDriveIniFile ini = OneDriveIniFile.Parse(iniPath); ;
            if (ini == null)
                return string.Empty;

            // A personal account is looked up directly on the user's drive; if that lookup throws,
            // control continues into the business lookup below.
            if (!ini.IsBusiness)
            {
                /*** OneDrive Personal ***/
                try
                {
                    DriveItem dbi = await client.Me.Drive.Root.ItemWithPath(filePath).Request().GetAsync();
                    string temp_path = @"/me/drive/items/" + dbi.Id;
                    return temp_path;
                }
                catch (Exception)
                {
                }
            }

            /*** OneDrive Business ***/
            LibraryFolder librarya_folder = null;
            LibraryScope library_scope = null;

            // scopeId is tried first as a folder key; the folder's SecondaryIndex is then matched
            // against each scope's PrimaryIndex, so a folder with SecondaryIndex "3" belongs to
            // the scope whose PrimaryIndex is "3".
            if (ini.LibraryFolders.TryGetValue(scopeId, out librarya_folder))
            {
                /***** Found LibraryFolders GUID *****/
                foreach (LibraryScope scope in ini.LibraryScopes.Values)
                {
                    if (scope.PrimaryIndex == librarya_folder.SecondaryIndex)
                    {
                        library_scope = scope;
                        break;
                    }
                }
            }
            else
            {
                /***** Can't find in LibraryFolder, maybe its a library instead, search in LibraryScope *****/
                ini.LibraryScopes.TryGetValue(scopeId, out library_scope);
            }

            if (library_scope == null)
                return string.Empty;

            try
            {
                switch (library_scope.Type)
                {
                    case LibraryScope.LibraryType.Primary:
                        DriveItem dbi = await client.Me.Drive.Root.ItemWithPath(filePath).Request().GetAsync();
                        string path = @"/me/drive/items/" + dbi.Id;
                        return path;

                    // When the scope was found directly rather than through a folder and has a
                    // local sync folder, the file is resolved like a SharePoint library file.
                    case LibraryScope.LibraryType.UserFolder:
                    case LibraryScope.LibraryType.Team:

                        /***** Fall thru and try SharePoint *****/
                        if (librarya_folder == null && !String.IsNullOrEmpty(library_scope.LocalSyncFolder))
                            goto case LibraryScope.LibraryType.Sharepoint;

                        // The root site supplies the host name for the composite
                        // "host,siteId,webId" site id that Graph expects.
                        var site = await client.Sites.Root.Request().GetAsync();
                        string host_name = site.SiteCollection.Hostname;

                        /***** This only gets primary Library under SharePoint site *****/
                        var drive = await client.Sites[host_name + "," + library_scope.SiteId + "," + library_scope.WebId].Lists[library_scope.ListId].Drive.Request().GetAsync();
                        string folder_drive_id = drive.Id;

                        // The file is resolved under the folder's FolderName within that library
                        // drive.
                        DriveItem sub_folder = await client.Drives[folder_drive_id].Root.ItemWithPath(librarya_folder.FolderName + "/" + filePath).Request().GetAsync();
                        string com_path = @"/drives/" + folder_drive_id + "/items/" + sub_folder.Id;
                        return com_path;


                    // Reached directly or through the goto above; here filePath is taken from the
                    // library drive's root.
                    case LibraryScope.LibraryType.Sharepoint:
                        site = await client.Sites.Root.Request().GetAsync();
                        host_name = site.SiteCollection.Hostname;

                        drive = await client.Sites[host_name + "," + library_scope.SiteId + "," + library_scope.WebId].Lists[library_scope.ListId].Drive.Request().GetAsync();
                        string item_drive_id = drive.Id;

                        DriveItem item = await client.Drives[item_drive_id].Root.ItemWithPath(filePath).Request().GetAsync();
                        string item_path = @"/drives/" + item_drive_id + "/items/" + item.Id;
                        return item_path;

                    default:
                        return String.Empty;
                }
            }
            catch (Exception)
            {
            }
            return String.Empty;
        }

        public static string GeneratePath(string iniPath,
                                          string scopeId,
                                          string filePath,
                                          string token)
        {
            //Synchronous wrapper for async function
            string result = Task.Run(() => GeneratePathPrivate(iniPath, scopeId, filePath, token)).Result;
            return result;
        }

        /// <summary>
        /// Creates the shared client on the first call and otherwise replaces its authentication
        /// provider, so every request sets the bearer header to the token from the latest call,
        /// whichever caller made it. Exceptions are swallowed and the current shared client,
        /// possibly still null, is returned.
        /// </summary>
        public static GraphServiceClient GetAuthenticatedClient(string accessToken)
        {
            try
            {
                if (graphClient == null)
                {
                    graphClient = new GraphServiceClient("https://graph.microsoft.com/v1.0", new DelegateAuthenticationProvider(async (requestMessage) =>
                    {
                        requestMessage.Headers.Authorization = new AuthenticationHeaderValue("bearer", accessToken);
                        await Task.FromResult<object>(null);
                    }));
                    return graphClient;
                }

                graphClient.AuthenticationProvider = new DelegateAuthenticationProvider(async (requestMessage) =>
                {
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("bearer", accessToken);
                    await Task.FromResult<object>(null);
                });
            }
            catch (Exception)
            {
            }
            return graphClient;
        }

        /// <summary>
        /// Synchronous despite its name: it blocks on the private worker through Task.Run, as
        /// GetAccessToken does, and returns a temporary file path or an empty string.
        /// </summary>
        public static string DownloadFileVersionAsync(string driveID,
                                                      string itemID,
                                                      string revision,
                                                      string accessToken)
        {
            // Synchronous wrapper for async function
            string result = Task.Run(() => DownloadFileVersionAsyncPrivate(driveID, itemID, revision, accessToken)).Result;
            return result;
        }

        /// <summary>
        /// Streams the given version's content from Graph into a new temp-folder file with a random
        /// name and a .dwg extension; the file stays on disk for the caller, and any failure,
        /// including a name collision rejected by FileMode.CreateNew, yields an empty string.
        /// </summary>
        private static async Task<string> DownloadFileVersionAsyncPrivate(string driveID,
                                                                          string itemID,
                                                                          string revision,
                                                                          string accessToken)
        {
            GraphServiceClient client = GetAuthenticatedClient(accessToken);

            if (client != null)
            {
                try
                {
                    System.IO.Stream dbsFileStream = await client.Drives[driveID].Items[itemID].Versions[revision].Content.Request().GetAsync();

                    string fileNameWithoutExtension = System.IO.Path.GetRandomFileName();
                    fileNameWithoutExtension = System.IO.Path.ChangeExtension(fileNameWithoutExtension, ".dwg");
                    string targetFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), fileNameWithoutExtension);

                    using (FileStream fileStream = new System.IO.FileStream(targetFilePath, System.IO.FileMode.CreateNew))
                    {
                        dbsFileStream.CopyTo(fileStream);
                        fileStream.Close();

                        return targetFilePath;
                    }
                }
                catch (Exception)
                {
                    return String.Empty;
                }
            }
            return String.Empty;
        }
    }
}
