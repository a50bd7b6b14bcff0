// Part 012: a rule's view of a (stand-in) drawing document with two sheets. The rules engine, not in
// this tree, sets the three hooks; here they are set the way that caller would.
using Inventor;
using Autodesk.iLogic.Interfaces;
using Autodesk.iLogic.Runtime;
using Autodesk.iLogic.Types;

AssemblyUtil.FindComponent = (doc, component, caller, entity) =>
    AssemblyUtil.FindOccurrence(doc as AssemblyDocument, ComponentArgument.GetDisplayName(component));
AssemblyUtil.FindEntity = (doc, component, entity, caller) => null;   // this drawing names no entities
CadDoc.CreateNamedEntities = doc => null;                             // nor named entities

var server = new InventorServerObject();
var drawing = new DrawingDocument { FullFileName = "/tmp/example.idw" };
drawing.UnitsOfMeasure.LengthUnits = UnitsTypeEnum.kMillimeterLengthUnits;
server.Documents.Add(drawing);
Sheet a = drawing.Sheets.Add("A", 29.7, 21.0);
Sheet b = drawing.Sheets.Add("B", 42.0, 29.7);
b.DrawingViews.Add(new DrawingView { Name = "VIEW1", Position = server.TransientGeometry.CreatePoint2d(10, 10), Width = 8, Height = 6 });

ICadDrawing thisDrawing = new CadDrawing(drawing, server);
ICadDrawingSheet sheet = thisDrawing.get_Sheet("B");
sheet.ChangeSize(594, 841, true);   // height, width in document units (mm)
System.Console.WriteLine("Sheet " + sheet.Name + ": " + sheet.Width + " x " + sheet.Height + " mm, size " + sheet.Size);

ICadDrawingView view = sheet.get_View("VIEW1");
view.SetCenter(200, 150);
System.Console.WriteLine("VIEW1 centre: " + view.Center + " mm (" + view.View.Center.X + ", " + view.View.Center.Y + " cm)");
view.SetSpacingToCorner(20, 20, SheetCorner.kCornerTopLeft);
System.Console.WriteLine("VIEW1 20 mm from the top left corner: " + view.Center + " mm");

try { thisDrawing.get_Sheet("C"); }
catch (System.ArgumentException e) { System.Console.WriteLine(e.Message); }

System.Console.WriteLine("2.375 = " + MathString.FormatAsFraction(2.375));
