// Stand-in for the host's UnitsConverter (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>Factors between drawing units.</summary>
    public static class UnitsConverter
    {
        private static double Millimeters(UnitsValue u)
        {
            switch (u)
            {
                case UnitsValue.Inches: return 25.4;
                case UnitsValue.Feet: return 304.8;
                case UnitsValue.Miles: return 1609344;
                case UnitsValue.Millimeters: return 1;
                case UnitsValue.Centimeters: return 10;
                case UnitsValue.Meters: return 1000;
                case UnitsValue.Kilometers: return 1000000;
                default: return 1;
            }
        }
        /// <summary>The factor that turns a length in the first unit into the second (mm to m: 0.001).</summary>
        public static double GetConversionFactor(UnitsValue from, UnitsValue to) => Millimeters(from) / Millimeters(to);
    }
}
