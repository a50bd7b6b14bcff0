// Stand-in for the second CAD host's ModelStateTypeEnum: not the real host.
namespace Inventor
{
    public enum ModelStateTypeEnum
    {
        kPrimaryModelStateType,
        kDesignModelStateType,
        kSubstituteModelStateType
    }
}
