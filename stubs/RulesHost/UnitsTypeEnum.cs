// Stand-in for the second CAD host's UnitsTypeEnum: not the real host.
namespace Inventor
{
    public enum UnitsTypeEnum
    {
        kDatabaseLengthUnits,
        kCentimeterLengthUnits,
        kMillimeterLengthUnits,
        kMeterLengthUnits,
        kInchLengthUnits,
        kFootLengthUnits,
        kRadianAngleUnits,
        kDegreeAngleUnits
    }
}
