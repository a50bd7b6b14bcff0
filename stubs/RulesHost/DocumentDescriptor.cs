// Stand-in for the second CAD host's DocumentDescriptor: not the real host.
namespace Inventor
{
    public class DocumentDescriptor
    {
        public object ReferencedDocument { get; set; }
    }
}
