// Stand-in for the host's data-extraction API (what to extract): not the real host.
using System;

namespace Autodesk.AutoCAD.DataExtraction
{
    [Flags]
    public enum ExtractFlags
    {
        kIncludeNestedBlocks = 1,
        kIncludeBlocksInXRefs = 4,
    }
}
