using System;
using Autodesk.PRIRORIODesktopSDK.Facets;

namespace Autodesk.PRIRORIODesktopSDK
{
    /// <summary>
    /// <b> Error code for calling the PRIRORIO SDK functions.</b>
    /// </summary>
    public partial class PRIRORIODesktopSDKAPI
    {
        /// <summary>
        /// Indicate successful in execution
        /// </summary>
        public const Int32 PRIRORIO_SDK_ERR_SUCCESS = 0;

        /// <summary>
        /// Indicate no shared library found
        /// </summary>
        public const Int32 PRIRORIO_SDK_ERR_CANNOT_LOAD_LIB = 1;

        /// <summary>
        /// Indicate not a valid message
        /// </summary>
        public const Int32 PRIRORIO_SDK_ERR_INVALID_MESSAGE = 2;

        /// <summary>
        /// Indicate at least one of the parameters is not valid
        /// </summary>
        public const Int32 PRIRORIO_SDK_ERR_INVALID_ARGUMENTS = 3;

        /// <summary>
        /// Shared library found, but user opted out for telemetery data collection
        /// </summary>
        public const Int32 PRIRORIO_SDK_ERR_OPT_OUT = 4;

        /// <summary>
        /// User did not set User Info through calling SetUserInformation() 
        /// </summary>
        public const Int32 PRIRORIO_SDK_ERR_EMPTY_USER_INFO = 5;

        /// <summary>
        /// Fail to set user info
        /// </summary>
        public const Int32 PRIRORIO_SDK_ERR_SETUSERINFORMATION = 6;

        /// <summary>
        /// Internal error that PRIRORIO library might not be initialized
        /// </summary>
        public const Int32 PRIRORIO_SDK_ERR_INTERNAL_ERROR = 7;

        /// <summary>
        /// This function is not supported in current library, supported in new version
        /// </summary>
        public const Int32 PRIRORIO_SDK_ERR_NOT_SUPPORTED = 8;

        /// <summary>
        /// For cloud base error. Indicate there is not collection to support current upt-opt group.
        /// </summary>
        public const Int32 PRIRORIO_SDK_ERR_NO_COLLECTION = 9;

        /// <summary>
        /// <para> This API call is not supported or not ready at the moment because PRIRORIO SDK is not initialized. </para>
        /// <para> Need to call <see cref="PRIRORIODesktopSDKAPI.IsCollectionEnabled"></see> or <see cref="PRIRORIODesktopSDKAPI.Initialize">Initialize</see> for PRIRORIO SDK to preload the runtime. </para>
        /// </summary>
        public const Int32 PRIRORIO_SDK_ERR_NOT_READY = 10;
    }

}
