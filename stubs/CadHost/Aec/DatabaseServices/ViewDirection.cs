// Stand-in for the host's ViewDirection (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public enum ViewDirection
    {
        Top,
        Bottom,
        Front,
        Back,
        Left,
        Right,
        Other,
    }
}
