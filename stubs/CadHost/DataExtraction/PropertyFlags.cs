// Stand-in for the host's data-extraction API (flags of an extracted column): not the real host.
using System;

namespace Autodesk.AutoCAD.DataExtraction
{
    [Flags]
    public enum PropertyFlags
    {
        None = 0,
        Immutable = 1,
        IncludeInDataLinkExport = 2,
        IncludeInDataLinkRefresh = 4,
    }
}
