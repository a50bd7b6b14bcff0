// Stand-in for the second CAD host's HandlingCodeEnum: not the real host.
namespace Inventor
{
    public enum HandlingCodeEnum
    {
        kEventNotHandled,
        kEventHandled,
        kEventCanceled
    }
}
