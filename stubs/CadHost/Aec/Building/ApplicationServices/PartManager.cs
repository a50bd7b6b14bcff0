// Stand-in for the building-systems layer's part manager: not the real host. A query names its catalog part (PartGuid); the part must match
// the query's domain, type, eccentric flag and end shapes (in either order: a transition fits either way round);
// its one record is then sized by the query's size parameters (a custom size: the stand-in's catalog lists parts,
// not sizes).
using System.Globalization;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Building.ApplicationServices
{
    public static class PartManager
    {
        public static PartRecordTable GetPartTableIncludeCustomSize(DataQuery query, int maxRecords)
        {
            var table = new PartRecordTable();
            var part = new CatalogManager().GetPartLookup(query.Domain, query.PartGuid);
            if (part == null || part.Type != query.Type || maxRecords < 1) return table;
            if (query.EccentricFlag == QueryFlagState.QueryOn && !part.Eccentric) return table;
            if (query.EccentricFlag == QueryFlagState.QueryOff && part.Eccentric) return table;
            bool Fits(BuiltInShape a, BuiltInShape b) => (!query.PortShapes.TryGetValue(1, out var s1) || s1 == a) && (!query.PortShapes.TryGetValue(2, out var s2) || s2 == b);
            if (!Fits(part.StartShape, part.EndShape) && !Fits(part.EndShape, part.StartShape)) return table;
            table.DataRecords.Add(new DataRecord(part, query));
            return table;
        }

        /// <summary>Makes the member the record's part: from the origin along X, as long as the record's overall
        /// length (StdSwitchPage2 1), named by the part and the sizes of its two ends.</summary>
        public static void CreatePartViaRecord(PartRecordTable table, DataRecord record, Member member)
        {
            var q = record.Sizes;
            double length = q.Size(Context.StdSwitchPage2, 1) ?? 0;
            member.StartPoint = Point3d.Origin;
            member.EndPoint = new Point3d(length, 0, 0);
            member.PartSizeName = record.Part.Name + " " + PortSize(q, 1) + " - " + PortSize(q, 2);
        }

        private static string PortSize(DataQuery q, int port)
        {
            string F(double? v) => v.HasValue ? v.Value.ToString("0.###", CultureInfo.InvariantCulture) : "?";
            var round = q.Size(Context.StdPartRound, port);
            if (round.HasValue) return "D" + F(round);
            var oval = q.Size(Context.StdPartOval, port);
            if (oval.HasValue) return F(q.Size(Context.StdPartMajor, port)) + "x" + F(oval) + " oval";
            return F(q.Size(Context.StdPartHeight, port)) + "x" + F(q.Size(Context.StdPartWidth, port));
        }
    }
}
