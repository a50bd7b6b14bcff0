// Stand-in for the second CAD host's Document: not the real host.
namespace Inventor
{
    /// <summary>An open document of the host.</summary>
    public class Document
    {
    }
}
