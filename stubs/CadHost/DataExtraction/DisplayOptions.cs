// Stand-in for the host's data-extraction API (the extraction wizard's display choices, kept as bits): not the real host.
using System;

namespace Autodesk.AutoCAD.DataExtraction
{
    [Flags]
    public enum DisplayOptions
    {
        None = 0,
    }
}
