// Stand-in for the host CAD program's graphics-system Manager (one per document): not the real host.
// It keeps one View per viewport number; there is no display.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.GraphicsSystem
{
    public class Manager
    {
        private readonly Dictionary<short, View> viewports = new Dictionary<short, View>();

        /// <summary>A view of the viewport with this number, made by a kernel that meets the descriptor.</summary>
        public View ObtainAcGsView(short viewportNumber, KernelDescriptor descriptor)
        {
            var view = new View();
            if (viewports.TryGetValue(viewportNumber, out var current)) { view.Minimum = current.Minimum; view.Maximum = current.Maximum; }
            return view;
        }

        /// <summary>Writes the view back to the viewport with this number.</summary>
        public void SetViewportFromView(short viewportNumber, View view, bool bSetViewport, bool bSetView, bool bSetUcs)
        {
            var kept = new View { Minimum = view.Minimum, Maximum = view.Maximum };
            viewports[viewportNumber] = kept;
        }

        /// <summary>The view last written to the viewport with this number (null if none).</summary>
        public View GetViewportView(short viewportNumber) => viewports.TryGetValue(viewportNumber, out var v) ? v : null;
    }
}
