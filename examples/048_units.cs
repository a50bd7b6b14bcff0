// Parts 040 and 048: a point kept in millimetres of a (stand-in) document, read back in centimetres
// (the database units), and two DoubleForEquals compared within tolerance.
using Inventor;
using Autodesk.iLogic.Types;
using Autodesk.iLogic.Interfaces;

var server = new InventorServerObject();
var units = new UnitsOfMeasure { LengthUnits = UnitsTypeEnum.kMillimeterLengthUnits };
var p = new DocumentUnitsPoint(server, units, 10, 25, 40);
Point cm = p.InDatabaseUnits;
System.Console.WriteLine("mm: " + p + "  ->  cm: " + cm.X + ", " + cm.Y + ", " + cm.Z);

DoubleForEquals a = 0.1 + 0.2, b = 0.3;
System.Console.WriteLine("0.1 + 0.2 == 0.3 as double: " + (0.1 + 0.2 == 0.3) + ", as DoubleForEquals: " + (a == b));
