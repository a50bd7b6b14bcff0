// Stand-in for the second CAD host's _Document: not the real host.
namespace Inventor
{
    /// <summary>The document interface the host passes to its event handlers.</summary>
    public interface _Document
    {
    }
}
