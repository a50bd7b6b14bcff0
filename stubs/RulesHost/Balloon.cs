// Stand-in for the second CAD host's Balloon: not the real host.
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>A balloon: attached while a leaf node of its leader is attached to geometry.</summary>
    public class Balloon
    {
        public bool Attached => Leader.AllLeafNodes.Exists(n => n.AttachedEntity != null);

        public DrawingView ParentView { get; set; }

        public Leader Leader { get; } = new Leader();

        public Point2d Position { get; set; }

        public Layer Layer { get; set; }

        public List<BalloonValueSet> BalloonValueSets { get; } = new List<BalloonValueSet>();
    }
}
