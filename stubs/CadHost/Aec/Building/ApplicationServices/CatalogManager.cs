// Stand-in for the building-systems layer's part catalog: not the real host. The catalog is the data file DuctPartCatalog.txt beside
// CadHost.exe (one part a line: guid | name | domain | type | start shape | end shape | eccentric | fields, each
// field "Context:index=DataSource", a constant list "Context:index=ConstantList=v1/v2", a text "...=Text=value").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Autodesk.Aec.Building.DatabaseServices;

namespace Autodesk.Aec.Building.ApplicationServices
{
    /// <summary>
    /// Reads parts from a pipe-separated text file beside the assembly on every lookup, matching by
    /// domain and case-insensitive guid; a missing file yields none, a malformed line throws.
    /// </summary>
    public class CatalogManager
    {
        internal static string CatalogPath =>
            Path.Combine(Path.GetDirectoryName(new Uri(typeof(CatalogManager).Assembly.CodeBase).LocalPath), "DuctPartCatalog.txt");

        public DataPartLookup GetPartLookup(Domain domain, string partGuid)
        {
            foreach (var part in Read())
                if (part.Domain == domain && string.Equals(part.Guid, partGuid, StringComparison.OrdinalIgnoreCase)) return part;
            return null;
        }

        public DataRawTable GetRawPartTable(DataPartLookup part) => part == null ? null : new DataRawTable(part);

        internal static List<DataPartLookup> Read()
        {
            var parts = new List<DataPartLookup>();
            if (!File.Exists(CatalogPath)) return parts;
            foreach (var raw in File.ReadAllLines(CatalogPath))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var f = line.Split('|');
                var part = new DataPartLookup
                {
                    Guid = f[0].Trim(),
                    Name = f[1].Trim(),
                    Domain = (Domain)Enum.Parse(typeof(Domain), f[2].Trim()),
                    Type = (DatabaseServices.Type)Enum.Parse(typeof(DatabaseServices.Type), f[3].Trim()),
                    StartShape = (BuiltInShape)Enum.Parse(typeof(BuiltInShape), f[4].Trim()),
                    EndShape = (BuiltInShape)Enum.Parse(typeof(BuiltInShape), f[5].Trim()),
                    Eccentric = bool.Parse(f[6].Trim()),
                };
                foreach (var spec in f[7].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var kv = spec.Split('=');
                    var ci = kv[0].Split(':');
                    var context = (Context)Enum.Parse(typeof(Context), ci[0]);
                    var source = (DataSource)Enum.Parse(typeof(DataSource), kv[1]);
                    // Slash-separated values parse invariantly; the field takes the first, or 0
                    // when none.
                    var values = kv.Length > 2 ? new List<string>(kv[2].Split('/')).ConvertAll(v => double.Parse(v, CultureInfo.InvariantCulture)) : new List<double>();
                    var field = new DataField(context, int.Parse(ci[1], CultureInfo.InvariantCulture), source, values.Count > 0 ? values[0] : 0);
                    part.Fields.Add(field);
                    if (source == DataSource.ConstantList) part.Lists[field] = values;
                }
                parts.Add(part);
            }
            return parts;
        }
    }
}
