/*
 * Orders index properties by ordinal comparison of element ids first, with display names breaking
 * ties.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DwgIndx
{
    /// <summary>Orders properties by element, then by display name.</summary>
    public class PropertyComparer : IComparer<IndexObjectProperty>
    {
        public int Compare(IndexObjectProperty x, IndexObjectProperty y)
        {
            int c = string.Compare(x.ElementId, y.ElementId, StringComparison.Ordinal);
            // Ordinal comparison uses character codes, so "B" sorts before "a".
            return c != 0 ? c : string.Compare(x.DisplayName, y.DisplayName, StringComparison.Ordinal);
        }
    }
}
