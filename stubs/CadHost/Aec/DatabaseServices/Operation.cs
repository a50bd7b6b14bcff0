// Stand-in for the host's Operation (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public enum Operation
    {
        Additive,
        Subtractive,
        Intersect,
    }
}
