// Stand-in for the second CAD host's PartComponentDefinition: not the real host.
namespace Inventor
{
    public class PartComponentDefinition : ComponentDefinition
    {
        public PartComponentDefinition(Document document) : base(document) { }
    }
}
