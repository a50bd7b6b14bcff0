/*
 * Sets the product's testing flag first and, only when that succeeds, swaps this class's adapter
 * on the shared library message sender under a lock, so at most one adapter from here is
 * registered at a time.
 */
using System;

namespace Autodesk.PRIRORIODesktopSDK
{
    /// <summary>
    /// Turns the SDK's testing callback on or off for a product and hands each answer of the core
    /// library (with its "_metaData" member, if any) to the caller's callback.
    /// </summary>
    internal static class TestingCallbackManager
    {
        private static readonly Object sLock = new Object();
        /// <summary>
        /// Kept so the next call can unregister it; guarded by sLock.
        /// </summary>
        private static LibraryMessageSender.Callback sAdapter;

        public static Int32 SetTestingCallback(String upi1_product_id, PRIRORIODesktopSDKAPI.TestingCallback callback, Object userData)
        {
            JsonValue flags = new JsonValue();
            flags[PRIRORIODesktopSDKAPI.PRIRORIO_SDK_Testing_EnableCallback] = callback != null;
            Int32 status = PRIRORIODesktopSDKAPI.SetTestingFlags(upi1_product_id, flags);
            if (status != PRIRORIODesktopSDKAPI.PRIRORIO_SDK_ERR_SUCCESS)
            {
                return status;
            }

            LibraryMessageSender sender = PRIRORIODesktopSDKAPI.GetLibraryMessageSender();
            lock (sLock)
            {
                // Removing the old adapter first stops repeated calls from stacking callbacks; a
                // null callback only unregisters.
                if (sAdapter != null)
                {
                    sender.UpdateCallback(sAdapter, false);
                    sAdapter = null;
                }
                if (callback != null)
                {
                    // Only AfterProcessMessage reaches the caller; other types answer success, and
                    // the metadata is null when "_metaData" is missing or null.
                    sAdapter = (type, data) => type == LibraryMessageSender.CallbackType.AfterProcessMessage
                        ? callback(data, userData, data.GetObjectForKey<JsonValue>("_metaData"))
                        : PRIRORIODesktopSDKAPI.PRIRORIO_SDK_ERR_SUCCESS;
                    sender.UpdateCallback(sAdapter, true);
                }
            }
            return status;
        }
    }
}
