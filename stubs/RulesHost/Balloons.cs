// Stand-in for the second CAD host's Balloons: not the real host.
using System.Collections;
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>The balloons of a sheet.</summary>
    public class Balloons : IEnumerable
    {
        private readonly List<Balloon> items = new List<Balloon>();

        public void Add(Balloon balloon) { items.Add(balloon); }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
