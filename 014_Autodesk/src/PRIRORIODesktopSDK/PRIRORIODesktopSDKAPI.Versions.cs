using System;
using Autodesk.PRIRORIODesktopSDK.Facets;


namespace Autodesk.PRIRORIODesktopSDK
{
    public partial class PRIRORIODesktopSDKAPI
    {
        /// <summary>
        /// PRIRORIO SDK major version
        /// </summary>
        public const UInt64 ADPSDK_MAJOR_VERSION = 4;

        /// <summary>
        /// PRIRORIO SDK minor version
        /// </summary>
        public const UInt64 ADPSDK_MINOR_VERSION = 1;

        /// <summary>
        /// PRIRORIO SDK patch version
        /// </summary>
        public const UInt64 ADPSDK_PATCH_VERSION = 11;

        /// <summary>
        /// PRIRORIO SDK build number
        /// </summary>
        public const UInt64 ADPSDK_BUILD_VERSION = 0;
    }
}
