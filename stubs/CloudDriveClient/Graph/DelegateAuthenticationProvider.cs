// Stand-in for the cloud-drive (Graph) client library: not the real library.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Microsoft.Graph
{
    /// <summary>Authenticates each request by running the caller's function on it.</summary>
    public class DelegateAuthenticationProvider : IAuthenticationProvider
    {
        private readonly Func<HttpRequestMessage, Task> authenticate;

        public DelegateAuthenticationProvider(Func<HttpRequestMessage, Task> authenticateRequestAsyncDelegate)
        {
            authenticate = authenticateRequestAsyncDelegate;
        }

        public Task AuthenticateRequestAsync(HttpRequestMessage request) => authenticate(request);
    }
}
