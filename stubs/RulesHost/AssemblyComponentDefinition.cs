// Stand-in for the second CAD host's AssemblyComponentDefinition: not the real host.
using System.Collections.Generic;

namespace Inventor
{
    public class AssemblyComponentDefinition : ComponentDefinition
    {
        public AssemblyComponentDefinition(Document document) : base(document) { }

        public List<ComponentOccurrence> Occurrences { get; } = new List<ComponentOccurrence>();
    }
}
