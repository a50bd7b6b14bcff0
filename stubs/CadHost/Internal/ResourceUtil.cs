// Stand-in for the host CAD program's ResourceUtil: not the real host. Strings from a type's resources,
// formatting with the invariant or the current culture.
using System;
using System.Globalization;
using System.Resources;

namespace Autodesk.AutoCAD.Internal
{
    public static class ResourceUtil
    {
        /// <summary>The culture the resources are read in.</summary>
        public static CultureInfo GetCultureInfo() => CultureInfo.CurrentUICulture;

        /// <summary>The string of the given name in the resources named after the type (Namespace.Type.resources).</summary>
        public static string GetString(Type type, string name) => new ResourceManager(type).GetString(name, GetCultureInfo());

        public static string FormatInvariant(string format, params object[] args) =>
            args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);

        /// <summary>The type's resource string of the given name, formatted with the current culture.</summary>
        public static string FormatByLocale(Type type, string name, params object[] args) => string.Format(CultureInfo.CurrentCulture, GetString(type, name), args);

        /// <summary>Reads a number as FormatInvariant writes it; throws FormatException / OverflowException.</summary>
        public static double StringToDouble(string value) => double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
    }
}
