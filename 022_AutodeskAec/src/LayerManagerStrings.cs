/*
 * Typed lookup of the layer manager extension's localized strings: each property fetches its key
 * from one ResourceManager, created on first use, in the culture held by Culture.
 */
namespace Autodesk.Aec
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The layer manager extension's strings (LayerManagerStrings.resx).
    /// </summary>
    internal class LayerManagerStrings
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // This name must equal the embedded .resources manifest name, or lookups throw
                    // MissingManifestResourceException.
                    resourceMan = new ResourceManager("Autodesk.Aec.LayerManagerStrings", typeof(LayerManagerStrings).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null means every lookup uses the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Lookups run on each read and give null for a key absent from the resources.
        /// </summary>
        internal static string strLayerStandards => ResourceManager.GetString("strLayerStandards", Culture);
        internal static string strLayerKeyStyles => ResourceManager.GetString("strLayerKeyStyles", Culture);
        internal static string strLayerKeyOverrides => ResourceManager.GetString("strLayerKeyOverrides", Culture);
        internal static string strLoadFilterGroups => ResourceManager.GetString("strLoadFilterGroups", Culture);
        internal static string strSaveFilterGroups => ResourceManager.GetString("strSaveFilterGroups", Culture);
        /// <summary>
        /// Each property reads its own key, so strNewStandardFilterMenu and strNewStandardFilter
        /// can hold different text.
        /// </summary>
        internal static string strNewStandardFilterMenu => ResourceManager.GetString("strNewStandardFilterMenu", Culture);
        internal static string strNewStandardLayerMenu => ResourceManager.GetString("strNewStandardLayerMenu", Culture);
        internal static string strNewStandardFilter => ResourceManager.GetString("strNewStandardFilter", Culture);
        internal static string strNewStandardLayer => ResourceManager.GetString("strNewStandardLayer", Culture);
        internal static string strChangeLayerStandardMenu => ResourceManager.GetString("strChangeLayerStandardMenu", Culture);
    }
}
