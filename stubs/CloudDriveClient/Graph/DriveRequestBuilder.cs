// Stand-in for the cloud-drive (Graph) client library: not the real library.
namespace Microsoft.Graph
{
    public class DriveRequestBuilder : BaseRequestBuilder
    {
        public DriveRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client) { }

        public DriveItemRequestBuilder Root => new DriveItemRequestBuilder(AppendSegment("root"), Client);

        public IndexedRequestBuilder<DriveItemRequestBuilder> Items =>
            new IndexedRequestBuilder<DriveItemRequestBuilder>(AppendSegment("items"), Client, (url, client) => new DriveItemRequestBuilder(url, client));

        /// <summary>
        /// Only a plain GET is offered here; the Graph SDK request also has Select and Expand.
        /// </summary>
        public GraphRequest<Drive> Request() => new GraphRequest<Drive>(RequestUrl, Client);
    }
}
