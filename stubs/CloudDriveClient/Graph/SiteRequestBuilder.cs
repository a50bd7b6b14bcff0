// Stand-in for the cloud-drive (Graph) client library: not the real library.
namespace Microsoft.Graph
{
    public class SiteRequestBuilder : BaseRequestBuilder
    {
        public SiteRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client) { }

        public IndexedRequestBuilder<ListRequestBuilder> Lists =>
            new IndexedRequestBuilder<ListRequestBuilder>(AppendSegment("lists"), Client, (url, client) => new ListRequestBuilder(url, client));

        public GraphRequest<Site> Request() => new GraphRequest<Site>(RequestUrl, Client);
    }
}
