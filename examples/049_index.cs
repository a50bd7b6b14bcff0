// Part 049: what the search service does with the indexer: open a drawing (here a text drawing
// in the host stand-in), index it with every option, print the properties, close it.
using System;
using Autodesk.AutoCAD.DwgIndx;
using Connect.Extraction.Extractors.AutoCADExtractor;

string path = System.IO.Path.GetFullPath("examples/049_drawing.txt");
CadHost.Host.OpenDrawing(path);
var indexer = new ACADIndexer();
indexer.OpenDwgFile(path);
IndexStatus status;
var options = ACADIndexer.ACADIndexerOptions.FileProperties | ACADIndexer.ACADIndexerOptions.DeepIndex | ACADIndexer.ACADIndexerOptions.FullContents;
var properties = indexer.IndexFile(path, options, out status);
indexer.CloseDwgFile();
foreach (var p in properties)
    Console.WriteLine(p.ElementId + " | " + p.DisplayName + " = " + p.Value);
Console.WriteLine("status: " + status.Status + ", errors: " + status.Exceptions.Count);
foreach (var e in status.Exceptions) Console.WriteLine("  " + e.GetType().Name + ": " + e.Message);
foreach (var r in Utils.Reports) Console.WriteLine("report: " + r);
