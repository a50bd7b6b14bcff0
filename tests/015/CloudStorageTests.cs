/*
 * Runs OneDriveIniFile parsing, plus OneDriveService path lookup and version download, against a
 * local CloudDrive HTTP server on loopback. The constructor creates a temporary folder for .ini
 * files and starts the listener. It then points the shared client for the test token at the
 * drive's base URL, so calls made with that token go to the local drive. Dispose stops the drive
 * and deletes the folder. Each test writes its own .ini files and registers items, list drives or
 * versions on the drive before querying it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using AcCloudStorage;
using CloudDriveServer;
using Xunit;

namespace Tests.P015
{
    public class CloudStorageTests : IDisposable
    {
        const string Token = "token-made-by-the-test";
        /// <summary>
        /// Ids of 32 hex digits without hyphens, as in the .ini lines; the service reports and
        /// requests them in hyphenated GUID form.
        /// </summary>
        const string SiteId = "0123456789abcdef0123456789abcdef";
        const string WebId = "fedcba9876543210fedcba9876543210";
        const string ListId = "00112233445566778899aabbccddeeff";

        readonly string dir = Path.Combine(Path.GetTempPath(), "p015-" + Guid.NewGuid().ToString("N"));
        readonly CloudDrive drive;

        public CloudStorageTests()
        {
            Directory.CreateDirectory(dir);
            // The local drive listens on the first free loopback port, found by the part's own helpers.
            int port = 0;
            // Port 0 goes in, and the helper writes back the port it picked, never below
            // StartPort.
            var endpoint = Utils.GetLoopbackEndpoint("127.0.0.1", ref port);
            Assert.True(port >= Utils.StartPort);
            // The drive is built with Token, and the last download test expects another token to
            // get nothing.
            drive = new CloudDrive(Utils.StartListener(endpoint), Token) { SiteHostname = "contoso.test" };
            // Behind sign-in: the shared client is pointed at the local drive.
            OneDriveService.GetAuthenticatedClient(Token).BaseUrl = drive.BaseUrl;
        }

        public void Dispose()
        {
            drive.Dispose();
            Directory.Delete(dir, true);
        }

        // A business .ini: a team site library (type 4) with a folder synced from it, and a
        // document library (type 5) synced whole.
        static readonly string[] BusinessIni =
        {
            "Subscription = 1",
            "libraryScope = 1 team+7 0 \"Team Site\" \"Documents\" 4 \"https://contoso.test/sites/team\" \"tenant\" " + SiteId + " " + WebId + " " + ListId + " x \"C:\\Sync\\Team\" y 11111111-2222-3333-4444-555555555555",
            "libraryScope = 2 lib 0 \"Lib Site\" \"Shared\" 5 \"https://contoso.test/sites/lib\" \"tenant\" " + SiteId + " " + WebId + " " + ListId + " x \"C:\\Sync\\Lib\" y g",
            "libraryFolder = 3 1 folder1 x \"C:\\Sync\\Plans\" y \"Plans\" 66666666-7777-8888-9999-000000000000",
        };

        /// <summary>
        /// The encoding is a parameter because the parser's result depends on it.
        /// </summary>
        string WriteIni(string name, Encoding encoding, params string[] lines)
        {
            var path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines, encoding);
            return path;
        }

        [Fact]
        public void IniParseReadsUtf16ScopesAndFoldersAndStopsAtAPersonalLibrary()
        {
            // Encoding.Unicode writes UTF-16, which the parser reads.
            var ini = OneDriveIniFile.Parse(WriteIni("business.ini", Encoding.Unicode, BusinessIni));
            Assert.True(ini.IsBusiness);
            // Scopes are keyed by the second field. Its part after the plus sign, 7, becomes the
            // secondary index, and the first field, 1, becomes the primary index.
            var team = ini.LibraryScopes["team+7"];
            Assert.Equal(("1", "7", "Team Site", "Documents"), (team.PrimaryIndex, team.SecondaryIndex, team.SiteName, team.LibraryName));
            Assert.Equal(LibraryScope.LibraryType.Team, team.Type);
            Assert.Equal("01234567-89ab-cdef-0123-456789abcdef", team.SiteId);
            Assert.Equal(@"C:\Sync\Team", team.LocalSyncFolder);
            // Type 4 is read as Team and type 5 as Sharepoint.
            Assert.Equal(LibraryScope.LibraryType.Sharepoint, ini.LibraryScopes["lib"].Type);
            // Folders are keyed by their third field. The second field, 1, equals the team scope's
            // primary index.
            var folder = ini.LibraryFolders["folder1"];
            Assert.Equal(("1", "Plans", @"C:\Sync\Plans"), (folder.SecondaryIndex, folder.FolderName, folder.LocalSyncFolder));

            // Reading stops at a personal library line, so the scope line after it is never read
            // and the file doesn't count as business.
            ini = OneDriveIniFile.Parse(WriteIni("personal.ini", Encoding.Unicode, "library = 1 4 \"me\"", BusinessIni[1]));
            Assert.False(ini.IsBusiness);
            Assert.Empty(ini.LibraryScopes);

            // The same lines in UTF-8 yield no scopes.
            Assert.Empty(OneDriveIniFile.Parse(WriteIni("utf8.ini", new UTF8Encoding(false), BusinessIni)).LibraryScopes);
            // A scope key that occurs twice makes Parse return null, as does a missing file.
            Assert.Null(OneDriveIniFile.Parse(WriteIni("twice.ini", Encoding.Unicode, BusinessIni[1], BusinessIni[1])));
            Assert.Null(OneDriveIniFile.Parse(Path.Combine(dir, "missing.ini")));
        }

        [Fact]
        public void GeneratePathFindsPersonalAndBusinessItemsOnTheDrive()
        {
            // For a personal file the library argument plays no part, and the path is built under
            // /me/drive.
            var personal = WriteIni("personal.ini", Encoding.Unicode, "library = 1 4 \"me\"");
            drive.AddItem("me", "Drawings/site plan.dwg", "ME1");
            Assert.Equal("/me/drive/items/ME1", OneDriveService.GeneratePath(personal, "any", "Drawings/site plan.dwg", Token));

            var business = WriteIni("business.ini", Encoding.Unicode, BusinessIni);
            // The list drive is looked up by host name, site id and web id joined with commas,
            // plus the list id, all in hyphenated form as built from the .ini values.
            drive.AddListDrive("contoso.test,01234567-89ab-cdef-0123-456789abcdef,fedcba98-7654-3210-fedc-ba9876543210",
                "00112233-4455-6677-8899-aabbccddeeff", "D1");
            drive.AddItem("D1", "Plans/level 1.dwg", "IT1");
            drive.AddItem("D1", "level 2.dwg", "IT2");
            // A synced folder of a team library: the path is taken below the folder's name.
            Assert.Equal("/drives/D1/items/IT1", OneDriveService.GeneratePath(business, "folder1", "level 1.dwg", Token));
            // A library synced whole.
            Assert.Equal("/drives/D1/items/IT2", OneDriveService.GeneratePath(business, "lib", "level 2.dwg", Token));
            // An unknown library name or item gives an empty string rather than an exception.
            Assert.Equal("", OneDriveService.GeneratePath(business, "nowhere", "level 2.dwg", Token));
            Assert.Equal("", OneDriveService.GeneratePath(business, "lib", "missing.dwg", Token));
        }

        [Fact]
        public void DownloadFileVersionWritesTheVersionToATemporaryDrawing()
        {
            var bytes = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
            drive.AddVersion("D1", "IT1", "3.0", bytes);

            // The call returns the path of a temporary file with the dwg extension that holds the
            // version's bytes, and the caller deletes it.
            var path = OneDriveService.DownloadFileVersionAsync("D1", "IT1", "3.0", Token);
            try
            {
                Assert.Equal(".dwg", Path.GetExtension(path));
                Assert.Equal(bytes, File.ReadAllBytes(path));
            }
            finally
            {
                File.Delete(path);
            }
            // An unknown version or a foreign token gives an empty string.
            Assert.Equal("", OneDriveService.DownloadFileVersionAsync("D1", "IT1", "9.0", Token));
            Assert.Equal("", OneDriveService.DownloadFileVersionAsync("D1", "IT1", "3.0", "someone else's token"));
        }
    }
}
