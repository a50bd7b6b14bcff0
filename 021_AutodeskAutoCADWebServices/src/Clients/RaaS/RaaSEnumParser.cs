/*
 * Parses enum names without regard to case, and returns the given default for null or empty text
 * or whenever Enum.Parse throws, so the data contracts can expose string fields as enums.
 */
namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    using System;

    internal static class RaaSEnumParser
    {
        public static T ParseEnum<T>(string enumValue, T defaultValue = default(T))
        {
            if (string.IsNullOrEmpty((enumValue)))
            {
                return defaultValue;
            }
            try
            {
                return (T)Enum.Parse(typeof (T), enumValue, true);
            }
            catch { return defaultValue; }
        }
    }
}
