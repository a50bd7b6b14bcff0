/*
 * Gives typed access to the part's common strings. The ResourceManager is created on first use
 * over the named embedded resource. Each property then looks up its own key through it, in the
 * culture set on the class.
 */
using System.Globalization;
using System.Resources;

namespace Autodesk.Aec.Ifc.Interop.res
{
    /// <summary>
    /// The part's common strings (entity resource names and export messages), read from
    /// AecIfcInteropCommon.resx.
    /// </summary>
    internal class AecIfcInteropCommon
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // Created on the first read and kept for every later call.
                    resourceMan = new ResourceManager("Autodesk.Aec.Ifc.Interop.res.AecIfcInteropCommon", typeof(AecIfcInteropCommon).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, in which case GetString uses the current UI culture. Setting it
        /// switches every property below at once.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// GetString returns null for a key missing from the resources it finds, so such a property
        /// yields null instead of throwing.
        /// </summary>
        private static string Get(string name) => ResourceManager.GetString(name, Culture);

        /// <summary>
        /// Each property looks its key up again on every read, so a change of Culture takes effect
        /// at the next access.
        /// </summary>
        internal static string BUILDINGELEMENTPROXY => Get("BUILDINGELEMENTPROXY");
        internal static string DISTRIBUTIONCONTROLELEMENT => Get("DISTRIBUTIONCONTROLELEMENT");
        internal static string ELECTRICDISTRIBUTIONPOINT => Get("ELECTRICDISTRIBUTIONPOINT");
        internal static string ENERGYCONVERSIONDEVICE => Get("ENERGYCONVERSIONDEVICE");
        internal static string FLOWCONTROLLER => Get("FLOWCONTROLLER");
        internal static string FLOWFITTING => Get("FLOWFITTING");
        internal static string FLOWMOVINGDEVICE => Get("FLOWMOVINGDEVICE");
        internal static string FLOWSEGMENT => Get("FLOWSEGMENT");
        internal static string FLOWSTORAGEDEVICE => Get("FLOWSTORAGEDEVICE");
        internal static string FLOWTERMINAL => Get("FLOWTERMINAL");
        internal static string FLOWTREATMENTDEVICE => Get("FLOWTREATMENTDEVICE");
        internal static string TRANSPORTELEMENT => Get("TRANSPORTELEMENT");
        internal static string MSG_ERR_EXPORT_WITH_EXCEPTION => Get("MSG_ERR_EXPORT_WITH_EXCEPTION");
        internal static string MSG_ERR_EXPORT_WITH_SYSTEM_EXCEPTION => Get("MSG_ERR_EXPORT_WITH_SYSTEM_EXCEPTION");
        internal static string MSG_ERR_EXPORT_WITH_WARNING => Get("MSG_ERR_EXPORT_WITH_WARNING");
        internal static string MSG_ERR_NO_GEOMETRY_FROM_STREAM => Get("MSG_ERR_NO_GEOMETRY_FROM_STREAM");
    }
}
