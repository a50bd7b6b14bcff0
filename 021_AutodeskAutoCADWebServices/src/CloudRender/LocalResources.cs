/*
 * Typed access to the cloud rendering's localized strings: each property looks up its key through
 * one ResourceManager, created on first use, in the culture held by Culture.
 */
using System.Globalization;
using System.Resources;

namespace Autodesk.AutoCAD.WebServices.CloudRender
{
    /// <summary>
    /// The cloud rendering's messages, from LocalResources.resx.
    /// </summary>
    internal static class LocalResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must equal the embedded resources' manifest name, or every
                    // lookup throws MissingManifestResourceException.
                    resourceMan = new ResourceManager("Autodesk.AutoCAD.WebServices.CloudRender.LocalResources", typeof(LocalResources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// When null, GetString uses the thread's current UI culture; once set, every string below
        /// follows it.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each read looks the key up again, so a Culture change applies at once; an absent key
        /// yields null.
        /// </summary>
        internal static string PromptSaveFile => ResourceManager.GetString("PromptSaveFile", Culture);
        internal static string SaveDrawing_Title => ResourceManager.GetString("SaveDrawing_Title", Culture);
        internal static string InfoCenter_Rendering => ResourceManager.GetString("InfoCenter_Rendering", Culture);
        internal static string InfoCenter_Rendering_Detail => ResourceManager.GetString("InfoCenter_Rendering_Detail", Culture);
        internal static string InfoCenter_Rendering_Action => ResourceManager.GetString("InfoCenter_Rendering_Action", Culture);
        internal static string InfoCenter_RenderCompleted => ResourceManager.GetString("InfoCenter_RenderCompleted", Culture);
        /// <summary>
        /// RenderJob.CommandMessage passes this through string.Format with the job's Name as the
        /// only argument.
        /// </summary>
        internal static string InfoCenter_RenderCompleted_Detail => ResourceManager.GetString("InfoCenter_RenderCompleted_Detail", Culture);
        internal static string InfoCenter_RenderCompleted_Action => ResourceManager.GetString("InfoCenter_RenderCompleted_Action", Culture);
        internal static string InfoCenter_RenderFailed => ResourceManager.GetString("InfoCenter_RenderFailed", Culture);
        internal static string InfoCenter_RenderFailed_Detail => ResourceManager.GetString("InfoCenter_RenderFailed_Detail", Culture);
    }
}
