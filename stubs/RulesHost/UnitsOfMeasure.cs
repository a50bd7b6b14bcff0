// Stand-in for the second CAD host's UnitsOfMeasure: not the real host.
using System;

namespace Inventor
{
    /// <summary>
    /// Converts values between units. Database length units are centimetres, database angle units radians.
    /// </summary>
    public class UnitsOfMeasure
    {
        public UnitsTypeEnum LengthUnits { get; set; } = UnitsTypeEnum.kCentimeterLengthUnits;

        public UnitsTypeEnum AngleUnits { get; set; } = UnitsTypeEnum.kRadianAngleUnits;

        public double ConvertUnits(double Value, object InputUnits, object OutputUnits)
        {
            UnitsTypeEnum from = (UnitsTypeEnum)InputUnits, to = (UnitsTypeEnum)OutputUnits;
            if (IsAngle(from) != IsAngle(to))
                throw new ArgumentException("Cannot convert between " + from + " and " + to + ".");
            return Value * Factor(from) / Factor(to);
        }

        private static bool IsAngle(UnitsTypeEnum u)
        {
            return u == UnitsTypeEnum.kRadianAngleUnits || u == UnitsTypeEnum.kDegreeAngleUnits;
        }

        // Size of one unit in database units (centimetres or radians).
        private static double Factor(UnitsTypeEnum u)
        {
            switch (u)
            {
                case UnitsTypeEnum.kDatabaseLengthUnits:
                case UnitsTypeEnum.kCentimeterLengthUnits:
                case UnitsTypeEnum.kRadianAngleUnits:
                    return 1.0;
                case UnitsTypeEnum.kMillimeterLengthUnits: return 0.1;
                case UnitsTypeEnum.kMeterLengthUnits: return 100.0;
                case UnitsTypeEnum.kInchLengthUnits: return 2.54;
                case UnitsTypeEnum.kFootLengthUnits: return 30.48;
                case UnitsTypeEnum.kDegreeAngleUnits: return Math.PI / 180.0;
                default: throw new ArgumentException("Unknown units " + u + ".");
            }
        }
    }
}
