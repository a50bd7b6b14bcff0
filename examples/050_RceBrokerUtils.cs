// Runs an OPEN job of the translation engine (the stand-in in stubs/TranslationEngine) on a
// background broker and prints its progress, the engine's warnings and the result.
// Run from the repository root after the build:
//   csharp -r:out/050_RceBrokerUtils.dll examples/050_RceBrokerUtils.cs
using System.IO;
using System.Reflection;
using RceBrokerUtils;

// The host's native side sets up the engine paths (BrokerInitializationInfo is internal).
string engineFolder = Path.Combine(Path.GetTempPath(), "engine-example");
Directory.CreateDirectory(engineFolder);
Type info = typeof(BackgroundBroker).Assembly.GetType("RceBrokerUtils.BrokerInitializationInfo");
info.GetMethod("Init").Invoke(null, new object[] { Path.GetFullPath("out/TranslationEngine.exe"), Path.GetFullPath("out/TranslationHost"), engineFolder, 1033 });

string model = Path.Combine(engineFolder, "house.rvt");
File.WriteAllLines(model, new[] { "wall 1", "warning: wall 2 overlaps wall 1", "wall 2", "view: 3D" });

var broker = new BackgroundBroker(new BrokerProcess[] { new BrokerOpenProcess(model) });
broker.RunWorkerAsync();
BrokerResult result = broker.Wait();
Console.WriteLine("Last progress: " + broker.Progress);
foreach (string warning in broker.RevitWarnings)
    Console.WriteLine("Warning: " + warning);
Console.WriteLine("Result: " + result.Result + ", cancelled: " + result.Cancelled + ", error: " + result.Error?.Message);
