// Stand-in for the cloud-drive (Graph) client library: not the real library.
using System.Net.Http;
using System.Threading.Tasks;

namespace Microsoft.Graph
{
    /// <summary>
    /// Entry point of the request builders: every request goes to BaseUrl, authenticated by
    /// AuthenticationProvider at the time it is sent. The setting CLOUD_DRIVE_URL (environment),
    /// when given, replaces the caller's address, e.g. to reach the loopback drive (stubs/CloudDriveServer).
    /// </summary>
    public class GraphServiceClient
    {
        private static readonly HttpClient http = new HttpClient();

        public GraphServiceClient(string baseUrl, IAuthenticationProvider authenticationProvider)
        {
            BaseUrl = System.Environment.GetEnvironmentVariable("CLOUD_DRIVE_URL") ?? baseUrl;
            AuthenticationProvider = authenticationProvider;
        }

        public string BaseUrl { get; set; }

        public IAuthenticationProvider AuthenticationProvider { get; set; }

        public UserRequestBuilder Me => new UserRequestBuilder("/me", this);

        public SitesCollectionRequestBuilder Sites => new SitesCollectionRequestBuilder("/sites", this);

        public IndexedRequestBuilder<DriveRequestBuilder> Drives =>
            new IndexedRequestBuilder<DriveRequestBuilder>("/drives", this, (url, client) => new DriveRequestBuilder(url, client));

        internal async Task<HttpResponseMessage> GetAsync(string relativeUrl)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, BaseUrl.TrimEnd('/') + relativeUrl);
            if (AuthenticationProvider != null)
                await AuthenticationProvider.AuthenticateRequestAsync(request).ConfigureAwait(false);
            var response = await http.SendAsync(request).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            return response;
        }
    }
}
