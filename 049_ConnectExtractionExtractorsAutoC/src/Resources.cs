/*
 * Serves localized display names for the indexer's document properties. A single ResourceManager
 * over the embedded Resources table is built on first access. Every name property asks that
 * manager for its own key, in the culture held by Culture.
 */
using System.Globalization;
using System.Resources;

namespace Connect.Extraction.Extractors.AutoCADExtractor
{
    /// <summary>The indexer's strings (Resources.resx).</summary>
    internal class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read; afterwards it holds the same manager for the
        /// life of the process.
        /// </summary>
        private static ResourceManager s_resourceManager;

        /// <summary>
        /// The base name must equal the embedded resource's full name, namespace included; if no
        /// table by that name is found, GetString throws MissingManifestResourceException instead
        /// of returning a value.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            s_resourceManager ?? (s_resourceManager = new ResourceManager("Connect.Extraction.Extractors.AutoCADExtractor.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Left null, GetString falls back to the thread's current UI culture, so names follow the
        /// user's language; assigning it fixes one language for all lookups.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each property looks up its key anew on every read, so a later change to Culture is seen
        /// at once; a key absent from the table yields null.
        /// </summary>
        internal static string PropertyDisplayName_Author => ResourceManager.GetString("PropertyDisplayName_Author", Culture);
        internal static string PropertyDisplayName_Comments => ResourceManager.GetString("PropertyDisplayName_Comments", Culture);
        internal static string PropertyDisplayName_DateCreated => ResourceManager.GetString("PropertyDisplayName_DateCreated", Culture);
        internal static string PropertyDisplayName_Dimapost => ResourceManager.GetString("PropertyDisplayName_Dimapost", Culture);
        internal static string PropertyDisplayName_Dimblk => ResourceManager.GetString("PropertyDisplayName_Dimblk", Culture);
        internal static string PropertyDisplayName_Dimblk1 => ResourceManager.GetString("PropertyDisplayName_Dimblk1", Culture);
        internal static string PropertyDisplayName_Dimblk2 => ResourceManager.GetString("PropertyDisplayName_Dimblk2", Culture);
        internal static string PropertyDisplayName_Dimpost => ResourceManager.GetString("PropertyDisplayName_Dimpost", Culture);
        internal static string PropertyDisplayName_FileSize => ResourceManager.GetString("PropertyDisplayName_FileSize", Culture);
        internal static string PropertyDisplayName_Geolocation => ResourceManager.GetString("PropertyDisplayName_Geolocation", Culture);
        internal static string PropertyDisplayName_HyperlinkBase => ResourceManager.GetString("PropertyDisplayName_HyperlinkBase", Culture);
        internal static string PropertyDisplayName_Keywords => ResourceManager.GetString("PropertyDisplayName_Keywords", Culture);
        internal static string PropertyDisplayName_LastAuthor => ResourceManager.GetString("PropertyDisplayName_LastAuthor", Culture);
        /// <summary>
        /// Keys are matched exactly, case included, since the manager's IgnoreCase stays at its
        /// default of false.
        /// </summary>
        internal static string PropertyDisplayName_LastWrite => ResourceManager.GetString("PropertyDisplayName_LastWrite", Culture);
        internal static string PropertyDisplayName_Menu => ResourceManager.GetString("PropertyDisplayName_Menu", Culture);
        internal static string PropertyDisplayName_Name => ResourceManager.GetString("PropertyDisplayName_Name", Culture);
        internal static string PropertyDisplayName_ProjectName => ResourceManager.GetString("PropertyDisplayName_ProjectName", Culture);
        internal static string PropertyDisplayName_RevNumber => ResourceManager.GetString("PropertyDisplayName_RevNumber", Culture);
        internal static string PropertyDisplayName_Stylesheet => ResourceManager.GetString("PropertyDisplayName_Stylesheet", Culture);
        internal static string PropertyDisplayName_Subject => ResourceManager.GetString("PropertyDisplayName_Subject", Culture);
        internal static string PropertyDisplayName_Title => ResourceManager.GetString("PropertyDisplayName_Title", Culture);
    }
}
