// Stand-in for the building-design layer's equality helpers: not the real host.
using System;

namespace Autodesk.Aec.Utility
{
    public static class EqualityUtility
    {
        public static bool FuzzyEqualDistances(double a, double b, double tolerance) => Math.Abs(a - b) <= tolerance;
    }
}
