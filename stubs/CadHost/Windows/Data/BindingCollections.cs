// Stand-in for the host's bound collections: not the real host.
namespace Autodesk.AutoCAD.Windows.Data
{
    public class BindingCollections
    {
        internal BindingCollections() { }

        public Selection Selection { get; } = new Selection();
    }
}
