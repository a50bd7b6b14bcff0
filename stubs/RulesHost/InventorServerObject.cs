// Stand-in for the second CAD host's InventorServerObject: not the real host.
namespace Inventor
{
    /// <summary>The running host: hands out its transient geometry.</summary>
    public class InventorServerObject : InventorServer
    {
        public TransientGeometry TransientGeometry { get; } = new TransientGeometry();
    }
}
