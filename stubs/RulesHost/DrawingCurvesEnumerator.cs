// Stand-in for the second CAD host's DrawingCurvesEnumerator: not the real host.
using System.Collections;
using System.Collections.Generic;

namespace Inventor
{
    public class DrawingCurvesEnumerator : IEnumerable
    {
        private readonly List<DrawingCurve> items;

        internal DrawingCurvesEnumerator(List<DrawingCurve> items) { this.items = items; }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
