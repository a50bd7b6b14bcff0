using System;
using System.Globalization;
using System.Text;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    /// <summary>
    /// Reads and writes the values of real lookup cells: a single value ("5") or a range, as
    /// "&lt;10", "&lt;=10", "&gt;2", "&gt;=2", or an interval "[2,5]", "(2,5)", "[2,5)", "(2,5]"
    /// (square bracket: the end is included). The canonical form is stored in the drawing (invariant
    /// numbers, "," between the ends); the system form is what the user types and sees (numbers of
    /// the current culture, its list separator between the ends when its decimal separator is ",").
    /// Angles (units 2) are radians in the canonical form and degrees in the system form. Text that
    /// is no value or range gives an empty result.
    /// </summary>
    internal class RangeParser
    {
        /// <summary>The canonical text of a typed value or range; "" if it cannot be read.</summary>
        public static void SystemRangeToCanonical(int nUnits, string sSystem, out string sCanonical)
        {
            sCanonical = Convert(sSystem, CultureInfo.CurrentCulture, CultureInfo.InvariantCulture, nUnits == UnitsAngle ? Math.PI / 180.0 : 1.0, "R");
        }

        /// <summary>The text to show for a canonical value or range; "" if it cannot be read.</summary>
        public static void CanonicalToSystemRange(int nUnits, string sCanonical, out string sSystem)
        {
            sSystem = Convert(sCanonical, CultureInfo.InvariantCulture, CultureInfo.CurrentCulture, nUnits == UnitsAngle ? 180.0 / Math.PI : 1.0, "G15");
        }

        private const int UnitsAngle = 2;

        private static string Separator(CultureInfo culture)
        {
            return culture.NumberFormat.NumberDecimalSeparator == "," ? culture.TextInfo.ListSeparator : ",";
        }

        private static string Convert(string sText, CultureInfo from, CultureInfo to, double dScale, string sFormat)
        {
            if (sText == null)
                return "";
            string s = sText.Trim();
            if (s.Length < 1)
                return "";

            double d1, d2;
            // single value
            if (ReadNumber(s, from, out d1))
                return WriteNumber(d1 * dScale, to, sFormat);

            // open range: <v, <=v, >v, >=v
            if (s[0] == '<' || s[0] == '>')
            {
                string sOp = s.Substring(0, 1);
                string sRest = s.Substring(1);
                if (sRest.StartsWith("="))
                {
                    sOp += "=";
                    sRest = sRest.Substring(1);
                }
                if (!ReadNumber(sRest.Trim(), from, out d1))
                    return "";
                return sOp + WriteNumber(d1 * dScale, to, sFormat);
            }

            // interval: [a,b] (a,b) [a,b) (a,b]
            char cOpen = s[0], cClose = s[s.Length - 1];
            if ((cOpen != '[' && cOpen != '(') || (cClose != ']' && cClose != ')') || s.Length < 3)
                return "";
            string[] ends = s.Substring(1, s.Length - 2).Split(new string[] { Separator(from) }, StringSplitOptions.None);
            if (ends.Length != 2 || !ReadNumber(ends[0].Trim(), from, out d1) || !ReadNumber(ends[1].Trim(), from, out d2))
                return "";
            // the lower end comes first
            if (d1 > d2)
                return "";
            StringBuilder sb = new StringBuilder();
            sb.Append(cOpen).Append(WriteNumber(d1 * dScale, to, sFormat)).Append(Separator(to));
            sb.Append(WriteNumber(d2 * dScale, to, sFormat)).Append(cClose);
            return sb.ToString();
        }

        private static bool ReadNumber(string s, CultureInfo culture, out double d)
        {
            return double.TryParse(s, NumberStyles.Float, culture, out d) && !double.IsNaN(d) && !double.IsInfinity(d);
        }

        private static string WriteNumber(double d, CultureInfo culture, string sFormat)
        {
            return d.ToString(sFormat, culture);
        }
    }
}
