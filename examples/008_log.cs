// Part 008: log a warning and an error to a log file set at run time, then read the file and the counts back.
using Autodesk.Aec.Ifc.Common;

var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ifc_example.log");
AppLogger.SetLogFile(path);
AppLogger.startEmptyLogging();
AppLogger.LogWarning("door style has no width");
AppLogger.LogError("wall 2F has no layer");
System.Console.WriteLine("pending messages: " + AppLogger.GetMessageStackCount() + ", pending warnings: " + AppLogger.GetMessageStackWarningCount());
foreach (var line in System.IO.File.ReadAllLines(path)) System.Console.WriteLine(path + ":" + line);
