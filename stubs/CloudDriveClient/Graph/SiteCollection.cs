// Stand-in for the cloud-drive (Graph) client library: not the real library.
namespace Microsoft.Graph
{
    public class SiteCollection
    {
        public string Hostname { get; set; }
    }
}
