// Stand-in for the host CAD program's Converter (numbers as the drawing's units show them): not the real host.
// Distances: scientific, else decimal (the stand-in has no feet-and-inches or fraction formatting).
// Angles: degrees, gradians, radians and degrees-minutes-seconds; surveyor's units as degrees.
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
            return format == DistanceUnitFormat.Scientific
                ? value.ToString("0." + new string('0', precision) + "E+00", CultureInfo.InvariantCulture)
                : value.ToString("F" + precision, CultureInfo.InvariantCulture);
        }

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
                    int d = (int)Math.Floor(degrees);
                    double minutes = (degrees - d) * 60;
                    int m = (int)Math.Floor(minutes);
                    double s = (minutes - m) * 60;
                    return d + "d" + m + "'" + s.ToString("F" + Math.Max(0, precision - 4), CultureInfo.InvariantCulture) + "\"";
                default: return degrees.ToString("F" + precision, CultureInfo.InvariantCulture);
            }
        }
    }
}
