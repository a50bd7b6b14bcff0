// Stand-in for the cloud-drive (Graph) client library: not the real library.
using System.IO;

namespace Microsoft.Graph
{
    public class ContentRequestBuilder : BaseRequestBuilder
    {
        public ContentRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client) { }

        public GraphRequest<Stream> Request() => new GraphRequest<Stream>(RequestUrl, Client);
    }
}
