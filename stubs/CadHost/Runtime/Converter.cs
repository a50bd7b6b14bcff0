// Stand-in for the host CAD program's Converter: not the real host. Distances and angles as text in
// decimal form (LUPREC/AUPREC places; angles in degrees), invariant culture.
using System;
using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Runtime
{
    public static class Converter
    {
        private static int Places(string variable, int precision)
            => precision >= 0 ? precision : System.Convert.ToInt32(CadHost.Host.GetSystemVariable(variable));

        public static string DistanceToString(double value) => DistanceToString(value, DistanceUnitFormat.Current, -1);

        public static string DistanceToString(double value, DistanceUnitFormat format, int precision)
            => value.ToString("F" + Places("LUPREC", precision), CultureInfo.InvariantCulture);

        public static string AngleToString(double value)
            => (value * 180.0 / Math.PI).ToString("F" + Places("AUPREC", -1), CultureInfo.InvariantCulture);

        public static double StringToDistance(string text)
        {
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                throw new Exception(ErrorStatus.InvalidInput, "eInvalidInput: " + text);
            return value;
        }

        public static double StringToAngle(string text) => StringToDistance(text) * Math.PI / 180.0;
    }
}
