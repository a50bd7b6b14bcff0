// Parses a sync client .ini file and prints the cloud path of a synced file, against the local
// cloud-drive replacement (stubs/CloudDriveServer) on the loopback address.
// Run from the repository root:
//   csharp -r:out/CadHost.exe -r:out/CloudDriveClient.dll -r:out/CloudDriveServer.dll -r:out/015_AcCloudStorage.dll examples/015_onedrive_path.cs
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

// A business .ini: a document library (type 5) of a site, synced whole. The file is UTF-16.
var ini = Path.Combine(Path.GetTempPath(), "example-business.ini");
File.WriteAllLines(ini, new[] {
    "libraryScope = 1 lib 0 \"Site\" \"Documents\" 5 \"https://contoso.test/sites/s\" \"tenant\" " +
    "0123456789abcdef0123456789abcdef fedcba9876543210fedcba9876543210 00112233445566778899aabbccddeeff x \"C:\\Sync\\Documents\" y g"
}, Encoding.Unicode);

// The local drive on a free loopback port, with the site, its library's drive and one file.
var probe = new TcpListener(IPAddress.Loopback, 0);
probe.Start();
var port = ((IPEndPoint)probe.LocalEndpoint).Port;
probe.Stop();
var listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
listener.Start();
var token = "example-token";
var drive = new CloudDriveServer.CloudDrive(listener, token) { SiteHostname = "contoso.test" };
drive.AddListDrive("contoso.test,01234567-89ab-cdef-0123-456789abcdef,fedcba98-7654-3210-fedc-ba9876543210",
    "00112233-4455-6677-8899-aabbccddeeff", "DRIVE1");
drive.AddItem("DRIVE1", "Plans/level 1.dwg", "ITEM1");

// Sign-in is not rebuilt: the token is made here. The setting CLOUD_DRIVE_URL points the client at the
// local drive (set here, as its port is only known now; a caller in another process sets it in its environment).
Environment.SetEnvironmentVariable("CLOUD_DRIVE_URL", drive.BaseUrl);
Console.WriteLine(AcCloudStorage.OneDriveService.GeneratePath(ini, "lib", "Plans/level 1.dwg", token));
drive.Dispose();
