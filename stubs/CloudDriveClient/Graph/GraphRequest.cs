// Stand-in for the cloud-drive (Graph) client library: not the real library.
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Microsoft.Graph
{
    /// <summary>
    /// A GET of one resource: JSON read into T, or the response body itself when T is Stream. A
    /// failed status throws HttpRequestException.
    /// </summary>
    public class GraphRequest<T>
    {
        private readonly string requestUrl;
        private readonly GraphServiceClient client;

        public GraphRequest(string requestUrl, GraphServiceClient client)
        {
            this.requestUrl = requestUrl;
            this.client = client;
        }

        public async Task<T> GetAsync()
        {
            var response = await client.GetAsync(requestUrl).ConfigureAwait(false);
            if (typeof(T) == typeof(Stream))
                return (T)(object)await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
            var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
