// Stand-in for the cloud-drive (Graph) client library: not the real library.
namespace Microsoft.Graph
{
    /// <summary>A resource address relative to the client's BaseUrl.</summary>
    public abstract class BaseRequestBuilder
    {
        protected BaseRequestBuilder(string requestUrl, GraphServiceClient client)
        {
            RequestUrl = requestUrl;
            Client = client;
        }

        public string RequestUrl { get; }

        public GraphServiceClient Client { get; }

        protected string AppendSegment(string segment) => RequestUrl + "/" + segment;
    }
}
