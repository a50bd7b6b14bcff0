// Stand-in for the cloud-drive (Graph) client library: not the real library.
using System.Net.Http;
using System.Threading.Tasks;

namespace Microsoft.Graph
{
    /// <summary>Adds the caller's credentials to each request before it is sent.</summary>
    public interface IAuthenticationProvider
    {
        Task AuthenticateRequestAsync(HttpRequestMessage request);
    }
}
