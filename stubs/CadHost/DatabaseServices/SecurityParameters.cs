// Stand-in for the host CAD program's SecurityParameters (password and signature of a save): not the real host.
// The stand-in's drawing text is never encrypted or signed.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class SecurityParameters
    {
    }
}
