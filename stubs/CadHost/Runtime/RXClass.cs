// Stand-in for the host CAD program's RXClass (runtime class of an object): not the real host.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public class RXClass
    {
        private static readonly System.Collections.Generic.Dictionary<Type, RXClass> classes = new System.Collections.Generic.Dictionary<Type, RXClass>();

        public Type Type { get; }
        /// <summary>The native class name: a stand-in type may give it in a static field RXClassName (e.g.
        /// "AecbDbDuct"); else "AcDb" + the type's name.</summary>
        public string Name => Type.GetField("RXClassName", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public |
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)?.GetValue(null) as string ?? "AcDb" + Type.Name;
        public string DxfName => Type.Name.ToUpperInvariant();
        public RXClass MyParent => Type.BaseType == null || Type.BaseType == typeof(object) ? null : GetClass(Type.BaseType);

        private RXClass(Type type) { Type = type; }

        public static RXClass GetClass(Type type)
        {
            lock (classes)
            {
                if (!classes.TryGetValue(type, out var c)) classes[type] = c = new RXClass(type);
                return c;
            }
        }

        public bool IsDerivedFrom(RXClass other) => other != null && other.Type.IsAssignableFrom(Type);
        public override string ToString() => Name;
    }
}
