// Part of the host stand-in (not the real host): the plain text drawing that replaces DWG files.
// One object a line: <handle(hex)> <ClassName> key=value ... ; "#" starts a comment line; values with
// spaces in double quotes; points "x,y,z"; ObjectIds by handle; colours by index or "r,g,b".
// Line "0 Database Clayer=<handle> CurrentLayout=<name> ..." holds the drawing's settings (the Database's
// settable properties that differ from a new drawing's). A viewport's layers frozen in it are FrozenLayers=<h>,<h>.
// Classes are found by name among the DBObject classes of every loaded assembly, and keys are set on
// public settable properties by reflection, so new stand-ins are read and written without changes here.
// Unknown keys go to DBObject.ExtraProperties. Entities go to model space unless they say Owner=<handle>;
// a record XxxTableRecord goes to the table XxxTable; an object in a dictionary says Owner=<handle> Key=<key>;
// the named objects dictionary is the DBDictionary with Key=*NOD; a DBDictionary owned by another object (Owner=
// only) is that object's extension dictionary.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace CadHost
{
    public static class DrawingText
    {
        private const string NodKey = "*NOD";
        private const string FrozenLayers = "FrozenLayers";   // a viewport's layers frozen in it, by handle

        private class Item
        {
            public int Line;
            public DBObject Obj;
            public List<KeyValuePair<string, string>> Props = new List<KeyValuePair<string, string>>();
            public string Get(string key) => Props.Where(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)).Select(p => p.Value).FirstOrDefault();
        }

        /// <summary>A new drawing read from the text.</summary>
        public static Database Read(string text)
        {
            var db = new Database(false, true);
            Read(db, text);
            return db;
        }

        /// <summary>Replaces the contents of db by the drawing of the text.</summary>
        public static void Read(Database db, string text)
        {
            db.Clear();
            var items = new List<Item>();
            var header = new Item();
            var lines = (text ?? "").Replace("\r\n", "\n").Split('\n');
            for (int n = 0; n < lines.Length; n++)
            {
                var line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var tokens = Tokenize(line);
                if (tokens.Count < 2) throw Error(n + 1, "expected <handle> <ClassName> key=value ...");
                var item = new Item { Line = n + 1 };
                for (int i = 2; i < tokens.Count; i++)
                {
                    int eq = tokens[i].IndexOf('=');
                    if (eq <= 0) throw Error(n + 1, "expected key=value, got " + tokens[i]);
                    item.Props.Add(new KeyValuePair<string, string>(tokens[i].Substring(0, eq), tokens[i].Substring(eq + 1)));
                }
                if (tokens[0] == "0" && tokens[1] == "Database") { header = item; continue; }
                if (!Handle.TryParse(tokens[0], out var handle)) throw Error(n + 1, "bad handle " + tokens[0]);
                var type = FindClass(tokens[1]);
                if (type == null) throw Error(n + 1, "unknown class " + tokens[1]);
                item.Obj = (DBObject)Activator.CreateInstance(type, true);
                try { db.AddObject(item.Obj, handle.Value); }
                catch (System.Exception e) { throw Error(n + 1, e.Message); }
                if (item.Obj is DBDictionary && item.Get("Key") == NodKey) db.SetNamedObjectsDictionary(item.Obj.ObjectId);
                items.Add(item);
            }

            foreach (var item in items.Where(i => !(i.Obj is Entity))) SetProperties(db, item);
            foreach (var item in items.Where(i => !(i.Obj is Entity))) Attach(db, item);
            db.EnsureDefaults();
            foreach (var p in header.Props)
            {
                if (p.Key.Equals("Clayer", StringComparison.OrdinalIgnoreCase)) db.Clayer = (ObjectId)Convert(db, typeof(ObjectId), p.Value);
                else if (p.Key.Equals("CurrentLayout", StringComparison.OrdinalIgnoreCase)) db.SetCurrentLayoutName(p.Value);
                else if (HeaderProperties().FirstOrDefault(h => h.Name.Equals(p.Key, StringComparison.OrdinalIgnoreCase)) is PropertyInfo prop)
                {
                    try { prop.SetValue(db, Convert(db, prop.PropertyType, p.Value)); }
                    catch (System.Exception e) { throw Error(header.Line, p.Key + "=" + p.Value + ": " + (e.InnerException ?? e).Message); }
                }
            }
            db.EnsureDefaults();
            foreach (var item in items.Where(i => i.Obj is Entity)) { SetProperties(db, item); Attach(db, item); }
        }

        private static void SetProperties(Database db, Item item)
        {
            foreach (var p in item.Props)
            {
                if (p.Key.Equals("Owner", StringComparison.OrdinalIgnoreCase) || p.Key.Equals("Key", StringComparison.OrdinalIgnoreCase)) continue;
                try { SetProperty(db, item.Obj, p.Key, p.Value); }
                catch (System.Exception e) { throw Error(item.Line, p.Key + "=" + p.Value + ": " + (e.InnerException ?? e).Message); }
            }
        }

        private static void Attach(Database db, Item item)
        {
            try
            {
                var ownerText = item.Get("Owner");
                var owner = ownerText == null ? null : db.Lookup(((ObjectId)Convert(db, typeof(ObjectId), ownerText)).Handle.Value);
                if (ownerText != null && owner == null) throw new FormatException("no object " + ownerText);
                var obj = item.Obj;
                if (obj is AttributeReference attribute && owner is BlockReference insert)
                {
                    attribute.OwnerId = insert.ObjectId;
                    insert.AttributeCollection.Add(attribute.ObjectId);
                }
                else if (obj is Vertex && owner is Entity) obj.OwnerId = owner.ObjectId;   // a vertex belongs to its polyline or mesh
                else if (obj is Entity ent)
                {
                    var block = owner as BlockTableRecord
                        ?? (BlockTableRecord)db.Lookup(((BlockTable)db.Lookup(db.BlockTableId.Handle.Value))[BlockTableRecord.ModelSpace].Handle.Value);
                    block.AppendEntity(ent);
                }
                else if (owner is DBDictionary dict && item.Get("Key") != null) dict.SetAt(item.Get("Key"), obj);
                else if (owner != null)
                {
                    obj.OwnerId = owner.ObjectId;
                    if (obj is DBDictionary && owner.ExtensionDictionary.IsNull) owner.SetExtensionDictionary(obj.ObjectId);
                }
                else if (obj is SymbolTableRecord record)
                {
                    var full = record.GetType().FullName;
                    var tableType = record.GetType().Assembly.GetType(full.Substring(0, full.Length - "Record".Length));
                    if (tableType == null || !typeof(SymbolTable).IsAssignableFrom(tableType)) throw new FormatException("no table class for " + full);
                    ((SymbolTable)db.Lookup(db.TableId(tableType).Handle.Value)).Add(record);
                }
            }
            catch (System.Exception e) { throw Error(item.Line, e.Message); }
        }

        /// <summary>Sets a public settable property by name (any case); unknown keys go to ExtraProperties.</summary>
        public static void SetProperty(Database db, DBObject obj, string key, string value)
        {
            // The most derived property of the name (a stand-in may hide a base property with `new`).
            var prop = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => string.Equals(p.Name, key, StringComparison.OrdinalIgnoreCase)).OrderByDescending(p => Depth(p.DeclaringType)).FirstOrDefault();
            if (obj is Viewport viewport && key.Equals(FrozenLayers, StringComparison.OrdinalIgnoreCase))
            {
                viewport.FreezeLayersInViewport(value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(h => Convert(db, typeof(ObjectId), h)).GetEnumerator());
                return;
            }
            if (prop == null || prop.GetSetMethod() == null || prop.GetIndexParameters().Length > 0 || !CanConvert(prop.PropertyType))
            {
                // A key with no matching settable property is kept as text in ExtraProperties and
                // written back unchanged rather than failing. The host's own objects have no such
                // store.
                obj.ExtraProperties[key] = value;
                return;
            }
            prop.SetValue(obj, Convert(db, prop.PropertyType, value));
        }

        private static bool CanConvert(Type t) =>
            t == typeof(string) || t.IsPrimitive || t.IsEnum || t == typeof(decimal) || t == typeof(Point3d) || t == typeof(Point2d)
            || t == typeof(Vector3d) || t == typeof(ObjectId) || t == typeof(Handle) || t == typeof(Color)
            || t.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null) != null;

        private static object Convert(Database db, Type t, string s)
        {
            var inv = CultureInfo.InvariantCulture;
            if (t == typeof(string)) return s;
            if (t == typeof(bool)) return s == "1" || (s != "0" && bool.Parse(s));
            if (t.IsEnum) return Enum.Parse(t, s, true);
            if (t.IsPrimitive || t == typeof(decimal)) return System.Convert.ChangeType(s, t, inv);
            if (t == typeof(Point3d)) return Point3d.TryParseText(s, out var p) ? p : throw new FormatException("bad point " + s);
            if (t == typeof(Point2d)) { var q = (Point3d)Convert(db, typeof(Point3d), s); return new Point2d(q.X, q.Y); }
            if (t == typeof(Vector3d)) { var q = (Point3d)Convert(db, typeof(Point3d), s); return new Vector3d(q.X, q.Y, q.Z); }
            if (t == typeof(Handle)) return Handle.TryParse(s, out var h) ? h : throw new FormatException("bad handle " + s);
            if (t == typeof(ObjectId))
            {
                if (s == "0" || s.Length == 0) return ObjectId.Null;
                return Handle.TryParse(s, out var h) ? db.GetObjectId(true, h, 0) : throw new FormatException("bad handle " + s);
            }
            if (t == typeof(Color)) return Color.FromText(s);
            return t.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null).Invoke(null, new object[] { s });
        }

        /// <summary>The drawing as text (the form Read takes).</summary>
        public static string Write(Database db)
        {
            var sb = new StringBuilder();
            sb.Append("# CadHost drawing text: <handle> <ClassName> key=value ...\n");
            sb.Append("0 Database Clayer=").Append(db.Clayer.Handle).Append(" CurrentLayout=").Append(Quote(db.CurrentLayout));
            var fresh = new Database(false, true);
            foreach (var prop in HeaderProperties())
            {
                var value = prop.GetValue(db);
                if (value != null && !Equals(value, prop.GetValue(fresh))) sb.Append(' ').Append(prop.Name).Append('=').Append(Quote(Format(value)));
            }
            sb.Append('\n');
            foreach (var obj in db.AllObjects())
                if (!obj.IsErased) sb.Append(WriteObject(obj)).Append('\n');
            return sb.ToString();
        }

        /// <summary>One object's line.</summary>
        public static string WriteObject(DBObject obj)
        {
            var db = obj.Database;
            var type = obj.GetType();
            var sb = new StringBuilder();
            sb.Append(obj.Handle).Append(' ').Append(ClassName(type));
            DBObject fresh = null;
            try { fresh = (DBObject)Activator.CreateInstance(type, true); } catch { }
            // Only public properties that have both accessors, no index parameters and a text form
            // are written, the least derived declarations first. Anything an object keeps in
            // another way is lost on a round trip through this text, whereas a DWG save in the
            // host keeps each object's full data.
            var props = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(p => Depth(p.DeclaringType)).ToArray();
            var names = new HashSet<string>(props.Select(p => p.Name));
            foreach (var prop in props)
            {
                if (prop.GetGetMethod() == null || prop.GetSetMethod() == null || prop.GetIndexParameters().Length > 0 || !CanConvert(prop.PropertyType)) continue;
                if (prop.Name == "OwnerId") continue;
                if (prop.Name.EndsWith("Id") && names.Contains(prop.Name.Substring(0, prop.Name.Length - 2))) continue;
                if (prop.Name == "ColorIndex" && names.Contains("Color")) continue;
                object value;
                try { value = prop.GetValue(obj); } catch { continue; }
                bool always = obj is Entity && prop.Name == "Layer";
                if (!always && fresh != null)
                {
                    object def;
                    try { def = prop.GetValue(fresh); } catch { def = null; }
                    if (Equals(value, def)) continue;
                }
                if (value == null) continue;
                sb.Append(' ').Append(prop.Name).Append('=').Append(Quote(Format(value)));
            }
            if (obj is Viewport viewport && viewport.GetFrozenLayers().Count > 0)
                sb.Append(' ').Append(FrozenLayers).Append('=').Append(string.Join(",", viewport.GetFrozenLayers().Cast<ObjectId>().Select(id => id.Handle.ToString())));
            var owner = db?.Lookup(obj.OwnerId.Handle.Value);
            if (owner is DBDictionary dict)
                sb.Append(" Owner=").Append(owner.Handle).Append(" Key=").Append(Quote(dict.NameAt(obj.ObjectId)));
            else if (obj is DBDictionary && db != null && obj.ObjectId == db.NamedObjectsDictionaryId)
                sb.Append(" Key=").Append(NodKey);
            else if (owner != null && (!(owner is SymbolTable) || owner.ExtensionDictionary == obj.ObjectId)
                     && !(obj is Entity && owner is BlockTableRecord b && b.Name == BlockTableRecord.ModelSpace))
                sb.Append(" Owner=").Append(owner.Handle);
            foreach (var e in obj.ExtraProperties) sb.Append(' ').Append(e.Key).Append('=').Append(Quote(e.Value));
            return sb.ToString();
        }

        /// <summary>The drawing's settings that the header line keeps besides Clayer and CurrentLayout: the settable
        /// ones of a text form, but TileMode (it follows CurrentLayout), those whose reading adds records to the
        /// drawing (Celtype, Textstyle, Cannoscale) and the times of the session (Tdcreate, Tdupdate).</summary>
        private static IEnumerable<PropertyInfo> HeaderProperties() =>
            typeof(Database).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetSetMethod() != null && CanConvert(p.PropertyType)
                && !new[] { "Clayer", "TileMode", "Celtype", "Textstyle", "Cannoscale", "Tdcreate", "Tdupdate" }.Contains(p.Name));

        private static int Depth(Type t) { int d = 0; for (; t != null; t = t.BaseType) d++; return d; }

        private static string Format(object value)
        {
            switch (value)
            {
                case bool b: return b ? "true" : "false";
                case double d: return d.ToString("R", CultureInfo.InvariantCulture);
                case float f: return f.ToString("R", CultureInfo.InvariantCulture);
                case Point3d p: return p.ToText();
                case Point2d p: return string.Format(CultureInfo.InvariantCulture, "{0},{1}", p.X, p.Y);
                case Vector3d v: return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", v.X, v.Y, v.Z);
                case ObjectId id: return id.IsNull ? "0" : id.Handle.ToString();
                case Color c: return c.ToText();
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }

        private static string Quote(string s)
        {
            if (s == null) return "\"\"";
            if (s.Length > 0 && s.IndexOfAny(new[] { ' ', '\t', '"', '\\' }) < 0) return s;
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        private static List<string> Tokenize(string line)
        {
            var tokens = new List<string>();
            var cur = new StringBuilder();
            bool inQuotes = false, any = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (inQuotes && c == '\\' && i + 1 < line.Length) { cur.Append(line[++i]); continue; }
                if (c == '"') { inQuotes = !inQuotes; any = true; continue; }
                if (!inQuotes && char.IsWhiteSpace(c))
                {
                    if (cur.Length > 0 || any) tokens.Add(cur.ToString());
                    cur.Clear(); any = false;
                    continue;
                }
                cur.Append(c);
            }
            if (cur.Length > 0 || any) tokens.Add(cur.ToString());
            return tokens;
        }

        private static string ClassName(Type type)
        {
            FindClass(type.Name);
            lock (classes) return classes.TryGetValue(type.Name, out var list) && list.Count == 1 ? type.Name : type.FullName;
        }

        private static readonly Dictionary<string, List<Type>> classes = new Dictionary<string, List<Type>>(StringComparer.OrdinalIgnoreCase);
        private static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();

        /// <summary>The non-abstract DBObject class of that name (simple, or full when two share it).</summary>
        public static Type FindClass(string name)
        {
            lock (classes)
            {
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (!scanned.Add(asm)) continue;
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    catch { continue; }
                    foreach (var t in types)
                    {
                        bool isDb;
                        try { isDb = t.IsClass && !t.IsAbstract && typeof(DBObject).IsAssignableFrom(t); } catch { continue; }
                        if (!isDb) continue;
                        foreach (var key in new[] { t.Name, t.FullName })
                        {
                            if (!classes.TryGetValue(key, out var list)) classes[key] = list = new List<Type>();
                            if (!list.Contains(t)) list.Add(t);
                        }
                    }
                }
                return classes.TryGetValue(name, out var found) && found.Count == 1 ? found[0] : null;
            }
        }

        private static FormatException Error(int line, string message) => new FormatException("drawing text line " + line + ": " + message);
    }
}
