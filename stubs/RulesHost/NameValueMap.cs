// Stand-in for the second CAD host's NameValueMap: not the real host.
namespace Inventor
{
    /// <summary>The context the host passes to its event handlers.</summary>
    public class NameValueMap
    {
    }
}
