// Stand-in for the host CAD program's colour themes: not the real host.
namespace Autodesk.AutoCAD.Internal
{
    public enum ColorThemeEnum
    {
        Dark = 0,
        Light = 1
    }
}
