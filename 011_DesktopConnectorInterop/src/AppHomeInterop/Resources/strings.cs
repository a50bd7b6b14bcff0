/*
 * Reads the web page's messages from the embedded AppHomeInterop.Resources.strings resources of
 * this assembly through one lazily created ResourceManager; each message property looks its name
 * up under Culture, which when null means the current UI culture, and a name with no entry yields
 * null.
 */
using System.Globalization;
using System.Resources;

namespace AppHomeInterop.Resources
{
    /// <summary>
    /// The web page's messages, from strings.resx.
    /// </summary>
    internal static class strings
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource's namespace-qualified name,
                    // or lookups throw MissingManifestResourceException.
                    resourceMan = new ResourceManager("AppHomeInterop.Resources.strings", typeof(strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_TEXT => ResourceManager.GetString("DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_TEXT", Culture);
        internal static string DESKTOPCONNECTOR_EXCEPTION_NOTCONNECTED_TEXT => ResourceManager.GetString("DESKTOPCONNECTOR_EXCEPTION_NOTCONNECTED_TEXT", Culture);
        internal static string DesktopConnectorNotInstalledText => ResourceManager.GetString("DesktopConnectorNotInstalledText", Culture);
        internal static string DesktopConnectorNotRunningText => ResourceManager.GetString("DesktopConnectorNotRunningText", Culture);
        internal static string DesktopConnectorRequireUpdateText => ResourceManager.GetString("DesktopConnectorRequireUpdateText", Culture);
    }
}
