// Part of the host stand-in's start: two commands that show the property provider manager's work
// (the host shows the same through its property palettes, which are not here).
//   PROPERTYPROVIDERS [kind]  lists the registered provider factories and the object kinds they take
//                             (with a kind, e.g. DBText, only the factories that take it).
//   PROPERTIES handles        prints the properties that the registered providers give each object.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace CadHost
{
    internal static class PropertyProviderCommands
    {
        internal static void ListProviders()
        {
            var r = Host.Document.Editor.GetString(new Autodesk.AutoCAD.EditorInput.PromptStringOptions("Object kind <all>"));
            if (r.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK) return;
            string kind = r.StringResult.Trim();
            var manager = PropertyProviderManager.getInstance();
            int n = 0;
            foreach (Type factoryType in manager.RegisteredFactoryTypes)
            {
                IPropertyProviderFactory factory = manager.getFactory(factoryType);
                var kinds = factory.SupportedTypes.Cast<Type>().ToList();
                if (kind.Length > 0 && !kinds.Any(t => Takes(t, kind))) continue;
                Host.Write(factoryType.Name + ": " + string.Join(", ", kinds.Select(t => t.FullName)) + " (" + factory.Behavior + ")\n");
                n++;
            }
            Host.Write(n + " provider factories" + (kind.Length > 0 ? " for " + kind : " registered") + "\n");
        }

        /// <summary>The factory's kind is the named class or one of its bases.</summary>
        private static bool Takes(Type supported, string kind)
        {
            for (Type t = FindType(kind); t != null; t = t.BaseType)
                if (t == supported) return true;
            return supported.Name.Equals(kind, StringComparison.OrdinalIgnoreCase) || supported.FullName.Equals(kind, StringComparison.OrdinalIgnoreCase);
        }

        private static Type FindType(string name)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    if (typeof(DBObject).IsAssignableFrom(t) && (t.Name.Equals(name, StringComparison.OrdinalIgnoreCase) || t.FullName.Equals(name, StringComparison.OrdinalIgnoreCase))) return t;
            }
            return null;
        }

        internal static void ListProperties()
        {
            var r = Host.Document.Editor.GetString(new Autodesk.AutoCAD.EditorInput.PromptStringOptions("Handles") { AllowSpaces = true });
            if (r.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK) return;
            foreach (var h in r.StringResult.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var obj = Handle.TryParse(h, out var handle) ? Host.Database.Lookup(handle.Value) : null;
                if (obj == null) { Host.Write("No object " + h + "\n"); continue; }
                Host.Write(h + " " + obj.GetType().Name + ":\n");
                try
                {
                    using (var tr = Host.Database.TransactionManager.StartTransaction())
                    {
                        // Providers of drawing objects take the object; those of property sets, notes and
                        // bound spaces take its id.
                        var manager = PropertyProviderManager.getInstance();
                        foreach (var p in manager.getProperties(obj).Concat(manager.getProperties(obj.ObjectId)))
                            WriteRow(p.Item1, p.Item2, p.Item3, "  ");
                        tr.Commit();
                    }
                }
                catch (Exception e) { Host.Write("; error: " + e.GetType().Name + ": " + e.Message + "\n"); }
            }
        }

        /// <summary>One property's row; a value that is a provider (a property set's) is followed by its own rows.</summary>
        private static void WriteRow(string provider, string name, object value, string indent)
        {
            var child = value as IPropertyProvider;
            Host.Write(indent + provider + ": " + name + " = " + (child == null ? Format(value) : "") + "\n");
            var props = child?.objectPropertiesAt(0);
            if (props?.PropertyDescriptors != null)
                foreach (IPropertyDescriptor d in props.PropertyDescriptors)
                    WriteRow(child.Name, d.Name, props.getValue(d), indent + "  ");
        }

        /// <summary>A value as text: a list item by item, an object without text of its own whose properties
        /// are plain values (a point) by its properties, any other object by its text.</summary>
        private static string Format(object value)
        {
            if (value == null) return "";
            if (value is string s) return s;
            if (value is IEnumerable items) return "[" + string.Join("; ", items.Cast<object>().Select(Format)) + "]";
            var type = value.GetType();
            if (type.GetMethod("ToString", Type.EmptyTypes).DeclaringType == typeof(object))
            {
                var props = type.GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).Select(p => new { p.Name, Value = p.GetValue(value, null) }).ToList();
                if (props.All(p => p.Value == null || p.Value is string || p.Value.GetType().IsValueType))
                    return "{" + string.Join(", ", props.Select(p => p.Name + "=" + Format(p.Value))) + "}";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
