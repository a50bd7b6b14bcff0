// Stand-in for the host's resource helpers: not the real host. Strings come from the resources of the type's
// assembly under the type's full name.
using System;
using System.Globalization;
using System.Resources;

namespace Autodesk.AutoCAD.Internal
{
    public static class ResourceUtil
    {
        public static string GetString(Type type, string name) => new ResourceManager(type).GetString(name, CultureInfo.CurrentUICulture);

        public static string FormatByLocale(Type type, string name, params object[] args) =>
            string.Format(CultureInfo.CurrentCulture, GetString(type, name), args);

        public static string FormatInvariant(string format, params object[] args) =>
            args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
    }
}
