// Stand-in for the host CAD program's Converter (distances to text): not the real host.
// Current takes LUNITS; a precision below 0 takes LUPREC. Engineering/architectural give feet and inches.
// Angles (AngleToString): degrees, gradians, radians and degrees-minutes-seconds; surveyor's units as degrees.
using System;
using System.Globalization;

namespace Autodesk.AutoCAD.Runtime
{
    public static class Converter
    {
        public static string DistanceToString(double value, DistanceUnitFormat format, int precision)
        {
            if (format == DistanceUnitFormat.Current) format = (DistanceUnitFormat)Convert.ToInt32(CadHost.Host.GetSystemVariable("LUNITS"));
            if (precision < 0) precision = Convert.ToInt32(CadHost.Host.GetSystemVariable("LUPREC"));
            var inv = CultureInfo.InvariantCulture;
            switch (format)
            {
                case DistanceUnitFormat.Scientific:
                    return value.ToString("0." + new string('0', precision) + "E+00", inv);
                // Unlike the host, which writes architectural inches as a fraction (such as 2'-6
                // 1/2"), both formats here give decimal inches: 30 at precision 2 gives feet 2,
                // inches 6, so 2'-6.00".
                case DistanceUnitFormat.Engineering:
                case DistanceUnitFormat.Architectural:
                    {
                        var sign = value < 0 ? "-" : "";
                        var abs = Math.Abs(value);
                        var feet = Math.Floor(abs / 12.0);
                        var inches = abs - feet * 12.0;
                        return sign + feet.ToString(inv) + "'-" + inches.ToString("F" + precision, inv) + "\"";
                    }
                // Fractional units land here as plain decimals, where the host writes them as
                // fractions such as 15 1/2.
                default:
                    return value.ToString("F" + precision, inv);
            }
        }

        public static string DistanceToString(double value) => DistanceToString(value, DistanceUnitFormat.Current, -1);

        /// <summary>In degrees, AUPREC places.</summary>
        public static string AngleToString(double value)
            => (value * 180.0 / Math.PI).ToString("F" + Convert.ToInt32(CadHost.Host.GetSystemVariable("AUPREC")), CultureInfo.InvariantCulture);

        /// <summary>A decimal number (eInvalidInput if the text is none).</summary>
        public static double StringToDistance(string text)
        {
            // Only an invariant decimal number is read here, unlike the host, which reads the text
            // in the current units, feet and inches included.
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                throw new Exception(ErrorStatus.InvalidInput, "eInvalidInput: " + text);
            return value;
        }

        /// <summary>Degrees to radians.</summary>
        public static double StringToAngle(string text) => StringToDistance(text) * Math.PI / 180.0;
        public static string AngleToString(double value, AngularUnitFormat format, int precision)
        {
            if (format == AngularUnitFormat.Current) format = (AngularUnitFormat)Convert.ToInt32(CadHost.Host.GetSystemVariable("AUNITS"));
            if (precision < 0) precision = Convert.ToInt32(CadHost.Host.GetSystemVariable("AUPREC"));
            double degrees = value * 180.0 / Math.PI;
            switch (format)
            {
                case AngularUnitFormat.Radians: return value.ToString("F" + precision, CultureInfo.InvariantCulture) + "r";
                case AngularUnitFormat.Gradians: return (value * 200.0 / Math.PI).ToString("F" + precision, CultureInfo.InvariantCulture) + "g";
                case AngularUnitFormat.DegreesMinutesSeconds:
                    // The seconds are rounded to the places shown before the split, so 59d59'59.9999" is 60d0'0".
                    int places = Math.Max(0, precision - 4);
                    double seconds = Math.Round(degrees * 3600, places);
                    int d = (int)Math.Floor(seconds / 3600);
                    int m = (int)Math.Floor((seconds - d * 3600.0) / 60);
                    double s = Math.Round(seconds - d * 3600.0 - m * 60.0, places);
                    return d + "d" + m + "'" + s.ToString("F" + places, CultureInfo.InvariantCulture) + "\"";
                default: return degrees.ToString("F" + precision, CultureInfo.InvariantCulture);
            }
        }
    }
}
