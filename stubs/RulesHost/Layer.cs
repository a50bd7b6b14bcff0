// Stand-in for the second CAD host's Layer: not the real host.
namespace Inventor
{
    /// <summary>A drawing layer; InternalName is its name as stored ("1:Name\n" once in use).</summary>
    public class Layer
    {
        private readonly LayersEnumerator owner;

        internal Layer(LayersEnumerator owner) { this.owner = owner; }

        public string Name { get; set; }

        public string InternalName { get; set; }

        public bool InUse { get; set; }

        public bool Visible { get; set; } = true;

        /// <summary>A new layer of the drawing with this one's settings.</summary>
        public Layer Copy(string NewName)
        {
            var layer = owner.Add(NewName);
            layer.Visible = Visible;
            return layer;
        }
    }
}
