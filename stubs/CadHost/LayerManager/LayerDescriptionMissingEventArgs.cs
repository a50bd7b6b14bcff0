// Stand-in for the host CAD program's layer manager palette: a layer description the palette asks for (not the real host).
using System;

namespace Autodesk.AutoCAD.LayerManager
{
    public class LayerDescriptionMissingEventArgs : EventArgs
    {
        internal string Description { get; private set; }

        public void SetDescription(string description) => Description = description;
    }
}
