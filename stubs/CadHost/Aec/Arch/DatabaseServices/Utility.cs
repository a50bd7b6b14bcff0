// Stand-in for the building-design layer's Utility: not the real host. The default style of each add command
// (keyed as "WallStyle", "DoorStyle", ...) is kept per drawing; the host stand-in's add commands read it.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public static class Utility
    {
        private static readonly ConditionalWeakTable<Database, Dictionary<string, string>> defaults =
            new ConditionalWeakTable<Database, Dictionary<string, string>>();

        public static void SetAecEntityAddDefaultStyle(string key, string styleName)
        {
            if (key == null) throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.InvalidInput);
            defaults.GetOrCreateValue(HostApplicationServices.WorkingDatabase)[key] = styleName;
        }

        /// <summary>The default style set for the key in the working drawing, or null.</summary>
        internal static string GetAecEntityAddDefaultStyle(string key)
        {
            return defaults.GetOrCreateValue(HostApplicationServices.WorkingDatabase).TryGetValue(key, out var name) ? name : null;
        }
    }
}
