// Stand-in for the cloud-drive (Graph) client library: not the real library.
namespace Microsoft.Graph
{
    public class SitesCollectionRequestBuilder : IndexedRequestBuilder<SiteRequestBuilder>
    {
        public SitesCollectionRequestBuilder(string requestUrl, GraphServiceClient client)
            : base(requestUrl, client, (url, c) => new SiteRequestBuilder(url, c)) { }

        public SiteRequestBuilder Root => new SiteRequestBuilder(AppendSegment("root"), Client);
    }
}
