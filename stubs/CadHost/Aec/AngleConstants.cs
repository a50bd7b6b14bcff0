// Stand-in for the host's AngleConstants (Autodesk.Aec): not the real host.
using System;

namespace Autodesk.Aec
{
    public static class AngleConstants
    {
        public const double HalfPi = Math.PI / 2
        ;public const double Pi = Math.PI;
    }
}
