// Stand-in for the host's UI data bindings root (Application.UIBindings): not the real host.
namespace Autodesk.AutoCAD.Windows.Data
{
    public class DataBindings
    {
        internal DataBindings() { }

        public DataItemCollections Collections { get; } = new DataItemCollections();
    }
}
