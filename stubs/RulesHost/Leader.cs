// Stand-in for the second CAD host's Leader: not the real host.
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>The leader of a balloon: its nodes, the leaf ones at the arrow ends.</summary>
    public class Leader
    {
        public List<LeaderNode> AllNodes { get; } = new List<LeaderNode>();

        public List<LeaderNode> AllLeafNodes => AllNodes.FindAll(n => n.IsLeaf);
    }
}
