// Stand-in for the second CAD host's HoleFaceIdentifierEnum: not the real host.
namespace Inventor
{
    public enum HoleFaceIdentifierEnum
    {
        kHoleFace,
        kCounterboreFace,
        kCountersinkFace,
        kSpotfaceFace
    }
}
