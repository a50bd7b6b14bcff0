// Stand-in for the host's EqualityUtility (Autodesk.Aec.Utility): not the real host.

namespace Autodesk.Aec.Utility
{
    public static class EqualityUtility
    {
        public const double MediumAngleTolerance = 1e-6;
    }
}
