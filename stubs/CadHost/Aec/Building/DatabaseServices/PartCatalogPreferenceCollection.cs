// Stand-in for the building-systems layer's part catalog preferences of a preference style: not the real host.
// In the drawing text: "startShape,endShape[,connectionType],partGuid" entries separated by ";".
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class PartCatalogPreferenceCollection
    {
        private readonly List<PartCatalogPreference> items = new List<PartCatalogPreference>();

        public int Count => items.Count;
        public PartCatalogPreference this[int index] => items[index];

        /// <summary>The index of the first preference for a part between the two end shapes with matching connection
        /// types (a wildcard matches any), or -1. Same-shape parts match only when shapesDiffer is false.</summary>
        public int Find(BuiltInShape startShape, BuiltInShape endShape, BuiltInShape branchShape1, BuiltInShape branchShape2,
            ConnectionType startConnection, ConnectionType endConnection, ConnectionType branchConnection1, ConnectionType branchConnection2,
            Type type, bool shapesDiffer, bool anyOrder)
        {
            for (int i = 0; i < items.Count; i++)
            {
                var p = items[i];
                bool shapes = (p.StartShape == startShape && p.EndShape == endShape) || (anyOrder && p.StartShape == endShape && p.EndShape == startShape);
                if (!shapes || (p.StartShape != p.EndShape) != shapesDiffer) continue;
                if (p.ConnectionType != ConnectionType.kWildCard && (p.ConnectionType != startConnection || p.ConnectionType != endConnection)) continue;
                return i;
            }
            return -1;
        }

        public static PartCatalogPreferenceCollection Parse(string text)
        {
            var c = new PartCatalogPreferenceCollection();
            foreach (var entry in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var f = entry.Split(',');
                var p = new PartCatalogPreference
                {
                    StartShape = (BuiltInShape)Enum.Parse(typeof(BuiltInShape), f[0].Trim()),
                    EndShape = (BuiltInShape)Enum.Parse(typeof(BuiltInShape), f[1].Trim()),
                    PartGUID = f[f.Length - 1].Trim(),
                };
                if (f.Length > 3) p.ConnectionType = (ConnectionType)Enum.Parse(typeof(ConnectionType), f[2].Trim());
                c.items.Add(p);
            }
            return c;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var p in items) parts.Add(p.StartShape + "," + p.EndShape + "," + p.ConnectionType + "," + p.PartGUID);
            return string.Join(";", parts);
        }
    }
}
