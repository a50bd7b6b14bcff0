// Stand-in for the second CAD host's LayersEnumerator: not the real host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>The layers of a drawing.</summary>
    public class LayersEnumerator : IEnumerable
    {
        private readonly List<Layer> items = new List<Layer>();

        public Layer Add(string name, string internalName = null)
        {
            var layer = new Layer(this) { Name = name, InternalName = internalName ?? name };
            items.Add(layer);
            return layer;
        }

        /// <summary>By name or 1-based index; throws ArgumentException when there is none.</summary>
        public Layer this[object Index]
        {
            get
            {
                if (Index is int i)
                    return items[i - 1];
                var layer = items.Find(l => l.Name == (string)Index);
                if (layer == null)
                    throw new ArgumentException("No layer " + Index + ".");
                return layer;
            }
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
