// Part 005: which objects of a drawing are isolated (the drawing keeps them in the Xrecord
// AEC_ISOLATED_OBJECTS of its named objects dictionary, one handle a value).
using Autodesk.Aec.ApplicationServices.Utility;
using Autodesk.AutoCAD.DatabaseServices;

CadHost.Host.Reset();
CadHost.Host.OpenDrawingText(
    "10 Line StartPoint=0,0,0 EndPoint=10,0,0\n" +
    "11 Line StartPoint=0,5,0 EndPoint=10,5,0\n" +
    "20 Xrecord Owner=6 Key=AEC_ISOLATED_OBJECTS Data=\"5:11\"\n" +
    "6 DBDictionary Key=*NOD\n");
var db = CadHost.Host.Database;
System.Console.WriteLine("anything isolated: " + IsolateObjects.IsIsolatedObjects(db));
System.Console.WriteLine("line 10 isolated:  " + IsolateObjects.IsObjectIsolated(db, db.GetObjectId(false, new Handle(0x10), 0)));
System.Console.WriteLine("line 11 isolated:  " + IsolateObjects.IsObjectIsolated(db, db.GetObjectId(false, new Handle(0x11), 0)));
