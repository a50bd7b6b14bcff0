// Part 009: convert a length (millimetres to metres) and an angle (degrees to radians) with FwUnitConverter.
using Autodesk.Aec.Ifc.FrameWork;

System.Func<FwUnit.enumDrawingUnits, FwUnit.enumAngleMeasure, FwUnitMeasurements> Units = (length, angle) => new FwUnitMeasurements {
    LengthUnit = new FwLengthMeasure(length), AngleUnit = new FwAngleMeasure(angle),
    AreaUnit = new FwAreaMeasure(length), VolumeUnit = new FwVolumeMeasure(length) };

var converter = new FwUnitConverter(Units(FwUnit.enumDrawingUnits.kMilliMeters, FwUnit.enumAngleMeasure.kDegree),
                                    Units(FwUnit.enumDrawingUnits.kMeters, FwUnit.enumAngleMeasure.kRadian));
System.Console.WriteLine("2500 mm = " + converter.Convert(FwUnit.enumDrawingUnits.kMilliMeters, 2500) + " m");
System.Console.WriteLine("45 deg = " + converter.ConvertAngleValue(FwUnit.enumAngleMeasure.kDegree, 45) + " rad");
