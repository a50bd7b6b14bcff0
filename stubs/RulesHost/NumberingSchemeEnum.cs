// Stand-in for the second CAD host's NumberingSchemeEnum: not the real host.
namespace Inventor
{
    public enum NumberingSchemeEnum
    {
        kDecimalNumbering,
        kAlphabeticNumbering
    }
}
