// The usage-data SDK client without the SDK's native libraries (they are not here): Initialize
// answers with the "cannot load library" error code (1), and GetSHA256Hash, which the native core
// library computes, gives no hash.
// Run from the repository root after the build:
//   csharp -r:out/014_Autodesk.dll -r:out/Newtonsoft.Json.dll examples/014_Autodesk.cs
using Autodesk.PRIRORIODesktopSDK;

PRIRORIODesktopSDKAPI.SetLibraryPath("");
var product = new Autodesk.PRIRORIODesktopSDK.Facets.Product();
product["product_id"] = "EXAMPLE";
string sessionId;
int code = PRIRORIODesktopSDKAPI.Initialize(product, out sessionId);
System.Console.WriteLine("Initialize: " + code + (code == PRIRORIODesktopSDKAPI.PRIRORIO_SDK_ERR_CANNOT_LOAD_LIB ? " (cannot load library)" : ""));
System.Console.WriteLine("SHA-256 of 'hello': " + (PRIRORIODesktopSDKAPI.GetSHA256Hash("hello") ?? "(none: no native library)"));
