// Stand-in for the second CAD host's LeaderNode: not the real host.
namespace Inventor
{
    public class LeaderNode
    {
        public Point2d Position { get; set; }

        /// <summary>An arrow end of the leader.</summary>
        public bool IsLeaf { get; set; }

        /// <summary>The geometry the node is attached to; when set to a geometry intent on a line, the node moves onto it.</summary>
        public object AttachedEntity
        {
            get { return attached; }
            set
            {
                attached = value;
                if (value is GeometryIntent intent && intent.Intent is Point2d at)
                    Position = at;
            }
        }

        private object attached;
    }
}
