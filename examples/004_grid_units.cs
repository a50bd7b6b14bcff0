// Part 004: a distance and an angle as the column-grid extension shows them, in the drawing's units
// (LUNITS/LUPREC, AUNITS/AUPREC of the host stand-in) and in units given explicitly.
using Autodesk.Aec.ColumnGridEx;

CadHost.Host.Reset();
System.Console.WriteLine("12.5 in the drawing's units: " + AecColumnGridExUtilities.GetStringFromDistance(12.5));
System.Console.WriteLine("12.5 scientific, 2 places:   " + AecColumnGridExUtilities.GetStringFromDistance(12.5, 1, 2));
System.Console.WriteLine("pi/2 in the drawing's units: " + AecColumnGridExUtilities.GetStringFromAngle(System.Math.PI / 2));
System.Console.WriteLine("pi/2 in radians, 3 places:   " + AecColumnGridExUtilities.GetStringFromAngle(System.Math.PI / 2, 3, 3));
