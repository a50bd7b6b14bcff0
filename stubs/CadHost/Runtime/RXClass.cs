// Stand-in for the host CAD program's RXClass (runtime class of an object): not the real host.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public class RXClass
    {
        private static readonly System.Collections.Generic.Dictionary<Type, RXClass> classes = new System.Collections.Generic.Dictionary<Type, RXClass>();

        public Type Type { get; }
        /// <summary>The native class name: a [Wrapper] attribute's, else a static field RXClassName of the stand-in
        /// type (e.g. "AecbDbDuct"), else "AcDb" + the type's name.</summary>
        public string Name => Type.GetCustomAttributes(typeof(WrapperAttribute), true) is object[] w && w.Length > 0 ? ((WrapperAttribute)w[0]).UnmanagedClassName
            : Type.GetField("RXClassName", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public |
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

        /// <summary>The application that registered the class: the host's own classes say "ObjectDBX Classes",
        /// a plug-in's class its assembly name.</summary>
        public string AppName => Type.Assembly == typeof(RXClass).Assembly ? "ObjectDBX Classes" : Type.Assembly.GetName().Name;

        /// <summary>The address of the native class descriptor; the stand-in has none, so it is zero.</summary>
        public IntPtr UnmanagedObject => IntPtr.Zero;
    }
}
