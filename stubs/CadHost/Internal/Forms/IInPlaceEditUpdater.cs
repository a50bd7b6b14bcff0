// Stand-in for the host's in-place edit callback interface: not the real host.
namespace Autodesk.AutoCAD.Internal.Forms
{
    public interface IInPlaceEditUpdater
    {
        bool IpeIsValidText(InPlaceEditControl edit, string text);
        void IpeUpdateText(InPlaceEditControl edit, string text);
    }
}
