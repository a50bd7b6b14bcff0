// Stand-in for the cloud-drive (Graph) client library: not the real library.
namespace Microsoft.Graph
{
    public class DriveItemVersionRequestBuilder : BaseRequestBuilder
    {
        public DriveItemVersionRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client) { }

        public ContentRequestBuilder Content => new ContentRequestBuilder(AppendSegment("content"), Client);
    }
}
