/*
 * Formats doubles as mixed fractions with power-of-two denominators and parses numbers written
 * with either a comma or a dot as the decimal separator. RoundToFraction snaps a value onto a 1/2
 * to 1/128 grid and then hands it to FormatAsFraction, which tries denominators 2, 4, up to 128
 * and falls back to a rounded decimal. The sign is stripped first and put back by FormatWithSign,
 * so the fraction search only sees non-negative values.
 */
using System;
using System.Globalization;
using Autodesk.iLogic;
using Microsoft.VisualBasic;

namespace Autodesk.iLogic.Runtime
{
    public static class MathString {
        public static string FormatAsFraction(double rVal, int numberOfDecimals) {

            bool isNegative = false;
            if (rVal < 0)
            {
                isNegative = true;
                rVal = -rVal;
            }

            const double epsilon = 0.0000001;
            double wholeResult = Math.Round(rVal);
            // Values within 1e-7 of an integer print as that integer, for example 2.99999999 gives
            // "3".
            if (Math.Abs(rVal - wholeResult) < epsilon) {
                return FormatWithSign(isNegative, Convert.ToString(wholeResult));
            }

            double intRVal = Math.Floor(rVal);
            double remainder = rVal - intRVal;

            // Returns the numerator when remainder * d lies within tolerance of an integer and 0
            // otherwise, so 0 means no match.
            double TestDenom(double d, double tolerance) {
                double closestInt = Math.Round(remainder * d);
                if (Math.Abs(remainder * d - closestInt) < tolerance) {
                    return closestInt;
                } else {
                    return 0;
                }
            }

            string strResult;
            // Smaller denominators come first, so 0.5 gives 1/2 rather than 2/4. For 2.375 the
            // remainder is 0.375: d=2 gives 0.75, d=4 gives 1.5, and d=8 gives exactly 3, so the
            // result is "2 3/8".
            for (double d = 2; d <= 128.001; d *= 2) {
                var closestInt = TestDenom(d, 0.0000001);
                if (closestInt != 0) {
                    string tempResult = Convert.ToString(intRVal) + " ";
                    // With no whole part only the fraction is shown, so -0.25 becomes "-1/4".
                    if (intRVal == 0) {
                        tempResult = string.Empty;
                    }

                    strResult = tempResult + Convert.ToString(closestInt) + "/" + Convert.ToString(d);
                    return FormatWithSign(isNegative, strResult);
                }
            }

            // Used when no denominator up to 128 fits; 0.1 with 3 decimals gives "0.1", formatted
            // with the current culture by Convert.ToString.
            strResult = Convert.ToString(Math.Round(rVal, numberOfDecimals));
            return FormatWithSign(isNegative, strResult);
        }

        public static string FormatAsFraction(double rVal) {
            return FormatAsFraction(rVal, 3);
        }

        public static string RoundToFraction(double rVal, double fractionFactor, RoundingMethod roundingMethod) {
            // Rounding to 7 places lets a computed factor such as 1.0 / 64 still match one of the
            // seven accepted powers of two.
            double d = Math.Round(fractionFactor, 7);
            if (d != 0.5 && d != 0.25 && d != 0.125 && d != 0.0625 && d != 0.03125 && d != 0.015625 && d != 0.0078125) {
                throw new ArgumentException(
                    string.Format(
                        CultureInfo.CurrentCulture, Resources.ExceptionMsgs.RoundToFractionInvalid,
                        "RoundToFraction", fractionFactor));
            }

            // Rounding methods not handled below leave the value unchanged.
            double rounded = rVal;
            // Rounding to 7 places first keeps tiny float errors from tipping Ceiling or Floor.
            // For RoundUp, 1.3 with 0.25 gives 1.3 / 0.25 = 5.2, ceiling 6, times 0.25 = 1.5,
            // formatted as "1 1/2".
            double val = Math.Round(rVal, 7);
            switch (roundingMethod) {
                case RoundingMethod.Round:
                    rounded = Math.Round(val / d) * d;
                    break;
                case RoundingMethod.RoundUp:
                    rounded = Math.Ceiling(val / d) * d;
                    break;
                case RoundingMethod.RoundDown:
                    rounded = Math.Floor(val / d) * d;
                    break;
            }

            return FormatAsFraction(rounded, 3);
        }

        private static string FormatWithSign(bool isNegative, string number) {
            return isNegative ? "-" + number : number;
        }

        /// <summary>
        /// Null or empty input gives 0. Any comma selects fr-FR parsing, where the comma is the
        /// decimal separator, so "1,5" gives 1.5; otherwise "1.5" is parsed with the invariant
        /// culture. Unparsable text throws from double.Parse.
        /// </summary>
        public static double CDblAny(string numericString) {
            if (string.IsNullOrEmpty(numericString)) {
				return 0.0;
			}

			if (numericString.IndexOf(',') >= 0) {

				return double.Parse(numericString, CultureInfo.GetCultureInfoByIetfLanguageTag("fr-FR"));
			}

			return double.Parse(numericString, CultureInfo.InvariantCulture.NumberFormat);
        }
    }
}
