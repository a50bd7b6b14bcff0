// Stand-in for the cloud-drive (Graph) client library: not the real library.
namespace Microsoft.Graph
{
    public class Drive
    {
        public string Id { get; set; }
    }
}
