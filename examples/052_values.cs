// Example for part 052: the managed value helpers over arrays of doubles, and the packed unit codes.
// Run from the repository root: csharp -r:out/052_AutodeskWorkflow.dll examples/052_values.cs
using Autodesk.Workflow.Data;
using Autodesk.Workflow.Data.PropertyUnits;

var m = new Matrix4x4();
m.X.X = 1; m.Y.Y = 1; m.Z.Z = 1;
m.Origin.X = 10; m.Origin.Y = 20; m.Origin.Z = 30;
print(string.Format("origin = ({0}, {1}, {2})", m.Origin.X, m.Origin.Y, m.Origin.Z));
print(string.Format("row Y  = ({0}, {1}, {2})", m.Y.X, m.Y.Y, m.Y.Z));

var v = new Vector4d();
v.X = 1; v.Y = 2; v.Z = 3; v.T = 1;
print(string.Format("vector = ({0}, {1}, {2}, {3})", v.X, v.Y, v.Z, v.T));

var unit = Autodesk.Workflow.Data.PropertyUnits.Type.Foot;
var group = (Group)((int)unit & ~0xFFF);
print(string.Format("{0}: group {1}, position {2}", unit, group, (int)unit & 0xFFF));
