/*
 * Static, stateless helpers for rule code: thin wrappers over System.Math, a maximum and minimum
 * over any number of arguments, a tolerance comparison and ArrayList builders.
 */
using System;
using System.Collections;

namespace Autodesk.iLogic.Runtime {
    public static class LmiMath {
        public static double Ceil(double d) {
            return Math.Ceiling(d);
        }

        /// <summary>
        /// Returns 1 only for strictly positive input; zero, negative values and NaN all give 0,
        /// because NaN &gt; 0 is false.
        /// </summary>
        public static int Sign0(double d) {
            if (d > 0) {
                return 1;
            }
            return 0;
        }

        public static double Ln(double d) {
            return Math.Log(d);
        }

        /// <summary>
        /// Starts from the first element, so all-negative input works, for example (-3, -1) gives
        /// -1; an empty argument list returns 0.
        /// </summary>
        public static double MaxOfMany(params double[] values) {
            double rVal = 0;
            if (values.Length > 0) {
                rVal = values[0];
            }
            foreach (double val in values) {
                if (val > rVal) {
                    rVal = val;
                }
            }
            return rVal;
        }

        public static double MinOfMany(params double[] values) {
            double rVal = 0;
            if (values.Length > 0) {
                rVal = values[0];
            }
            foreach (double val in values) {
                if (val < rVal) {
                    rVal = val;
                }
            }
            return rVal;
        }

        /// <summary>
        /// The bound is inclusive: with a tolerance of 0.1, values 1.0 and 1.1 compare equal only
        /// if their computed difference is not above 0.1.
        /// </summary>
        public static bool EqualWithinTolerance(double a, double b, double tolerance) {
            return Math.Abs(a - b) <= tolerance;
        }

        public static bool EqualWithinTolerance(double a, double b) {
            return EqualWithinTolerance(a, b,
                                        tolerance: 0.0000001);
        }
        
        public static ArrayList MakeList(params object[] vals) {
            ArrayList rVal = new ArrayList();
            foreach (var val in vals) {
                rVal.Add(val);
            }
            return rVal;
        }

        /// <summary>
        /// The params array is passed on as one array, so each path level becomes one list element.
        /// </summary>
        public static ArrayList MakePath(params object[] pathLevels) {
            return MakeList(pathLevels);
        }
    }
}
