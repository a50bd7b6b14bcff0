/*
 * Lazily creates one ResourceManager over the embedded RceBrokerUtils.Properties.Resources table
 * and reads four strings through it, in Culture or, when that is null, the current UI culture.
 */
using System.Globalization;
using System.Resources;

namespace RceBrokerUtils.Properties
{
    /// <summary>Strings of this library, read from the embedded Resources.resx.</summary>
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("RceBrokerUtils.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// The header and the three lines are separate keys, each fetched again on every access.
        /// </summary>
        internal static string COFE_HEADER => ResourceManager.GetString("COFE_HEADER", Culture);

        internal static string COFE_LINE1 => ResourceManager.GetString("COFE_LINE1", Culture);

        internal static string COFE_LINE2 => ResourceManager.GetString("COFE_LINE2", Culture);

        internal static string COFE_LINE3 => ResourceManager.GetString("COFE_LINE3", Culture);
    }
}
