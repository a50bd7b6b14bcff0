// Part 009: convert a length (millimetres to metres) and an angle (degrees to radians) with FwUnitConverter,
// then order a few elements for export by FwObjectCategorizer's sequence (the caller's part: first matching type).
using Autodesk.Aec.Ifc.FrameWork;

System.Func<FwUnit.enumDrawingUnits, FwUnit.enumAngleMeasure, FwUnitMeasurements> Units = (length, angle) => new FwUnitMeasurements {
    LengthUnit = new FwLengthMeasure(length), AngleUnit = new FwAngleMeasure(angle),
    AreaUnit = new FwAreaMeasure(length), VolumeUnit = new FwVolumeMeasure(length) };

var converter = new FwUnitConverter(Units(FwUnit.enumDrawingUnits.kMilliMeters, FwUnit.enumAngleMeasure.kDegree),
                                    Units(FwUnit.enumDrawingUnits.kMeters, FwUnit.enumAngleMeasure.kRadian));
System.Console.WriteLine("2500 mm = " + converter.Convert(FwUnit.enumDrawingUnits.kMilliMeters, 2500) + " m");
System.Console.WriteLine("45 deg = " + converter.ConvertAngleValue(FwUnit.enumAngleMeasure.kDegree, 45) + " rad");

var order = new FwObjectCategorizer().SequenceIndex;
string id = "0001", name = "element";
var elements = new FwObjectBase[] { new FwFlowSegment(ref id, ref name), new FwWall(ref id, ref name), new FwTransportElement(ref id, ref name) };
System.Func<FwObjectBase, int> rank = o => { for (int i = 0; i < order.Count; i++) if (order[i].IsInstanceOfType(o)) return i; return -1; };
foreach (var e in System.Linq.Enumerable.OrderBy(elements, rank)) System.Console.WriteLine(rank(e) + " " + e.GetType().Name);
