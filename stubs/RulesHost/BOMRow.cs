// Stand-in for the second CAD host's BOMRow: not the real host.
using System.Collections.Generic;

namespace Inventor
{
    public class BOMRow
    {
        public List<ComponentDefinition> ComponentDefinitions { get; } = new List<ComponentDefinition>();
    }
}
