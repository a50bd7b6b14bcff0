// Stand-in for the cloud-drive (Graph) client library: not the real library.
using System;
using System.Linq;

namespace Microsoft.Graph
{
    public class DriveItemRequestBuilder : BaseRequestBuilder
    {
        public DriveItemRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client) { }

        /// <summary>The item at a path below this one, addressed as item:/path:.</summary>
        public DriveItemRequestBuilder ItemWithPath(string path)
        {
            var escaped = string.Join("/", path.Replace('\\', '/').Trim('/').Split('/').Select(Uri.EscapeDataString));
            return new DriveItemRequestBuilder(RequestUrl + ":/" + escaped + ":", Client);
        }

        public IndexedRequestBuilder<DriveItemVersionRequestBuilder> Versions =>
            new IndexedRequestBuilder<DriveItemVersionRequestBuilder>(AppendSegment("versions"), Client, (url, client) => new DriveItemVersionRequestBuilder(url, client));

        public GraphRequest<DriveItem> Request() => new GraphRequest<DriveItem>(RequestUrl, Client);
    }
}
