// Stand-in for the second CAD host's EventTimingEnum: not the real host.
namespace Inventor
{
    public enum EventTimingEnum
    {
        kBefore,
        kAfter
    }
}
