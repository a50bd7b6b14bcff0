// Stand-in for the cloud-drive (Graph) client library: not the real library.
using System;

namespace Microsoft.Graph
{
    /// <summary>A collection whose members are addressed by id: collection[id].</summary>
    public class IndexedRequestBuilder<TItem> : BaseRequestBuilder
    {
        private readonly Func<string, GraphServiceClient, TItem> create;

        public IndexedRequestBuilder(string requestUrl, GraphServiceClient client, Func<string, GraphServiceClient, TItem> create)
            : base(requestUrl, client)
        {
            this.create = create;
        }

        public TItem this[string id] => create(AppendSegment(Uri.EscapeDataString(id)), Client);
    }
}
