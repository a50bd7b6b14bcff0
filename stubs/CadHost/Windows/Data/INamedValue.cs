// Stand-in for the host's named bound value: not the real host.
namespace Autodesk.AutoCAD.Windows.Data
{
    public interface INamedValue
    {
        string Name { get; }
    }
}
