// Stand-in for the host's bound collections: not the real host.
namespace Autodesk.AutoCAD.Windows.Data
{
    public class DataItemCollections
    {
        internal DataItemCollections() { }

        public Selection Selection { get; } = new Selection();
    }
}
