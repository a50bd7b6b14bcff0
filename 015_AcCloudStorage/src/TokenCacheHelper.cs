using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Identity.Client;

namespace AcCloudStorage
{
    // From sample MSAL DesktopApp to make secure cache and store it in the registry
    static class TokenCacheHelper
    {
        /// <summary>
        /// Gets or sets the user identifier for storing and persisting user tokens in the distributed cache across sessions.
        /// </summary>
        /// <value>
        /// The unique user identifier (oid) or subject (sub) claim.
        /// </value>
        internal static string AccountId { get; set; }

        /// <summary>
        /// Path to the token cache
        /// </summary>
        private static string providerKey = HostApplicationServices.Current.UserRegistryProductRootKey + "\\WebServices\\Providers";

        /// <summary>
        /// Serialises registry reads and writes of the token cache across threads, since sign-in
        /// runs on pool threads.
        /// </summary>
        private static readonly object RegistryLock = new object();

        public static void BeforeAccessNotification(TokenCacheNotificationArgs args)
        {
            lock (RegistryLock)
            {
                string tokenCache = string.Empty;
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(providerKey, true);
                if (regKey == null)
                    regKey = Registry.CurrentUser.CreateSubKey(providerKey);

                // With no account id set nothing is loaded and MSAL starts with an empty cache.
                if ((regKey != null) && (!string.IsNullOrEmpty(AccountId)))
                {
                    tokenCache = regKey.GetValue("OneDrive." + AccountId, null) as string;
                    // The stored value is protected data; it is unprotected before MSAL
                    // deserialises it.
                    byte[] data = DataProtection.UnprotectToArray(tokenCache);
                    args.TokenCache.DeserializeMsalV3(data);
                }
            }
        }

        public static void AfterAccessNotification(TokenCacheNotificationArgs args)
        {
            // if the access operation resulted in a cache update
            if (args.HasStateChanged)
            {
                lock (RegistryLock)
                {
                    string tokenCache = string.Empty;
                    RegistryKey regKey = Registry.CurrentUser.OpenSubKey(providerKey, true);
                    if (regKey == null)
                        regKey = Registry.CurrentUser.CreateSubKey(providerKey);

                    if (regKey != null)
                    {
                        // reflect changesgs in the persistent store
                        tokenCache = DataProtection.ProtectFromArray(args.TokenCache.SerializeMsalV3());
                        // Only written when there is protected content, so an empty result never
                        // overwrites a stored cache.
                        if (!string.IsNullOrEmpty(tokenCache))
                        {
                            // The value is named by the signed-in account's home id, which is the
                            // id later passed back in as AccountId.
                            regKey.SetValue("OneDrive." + args.Account.HomeAccountId.Identifier, tokenCache);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hooks the registry load and save into every cache access of this application instance.
        /// </summary>
        internal static void EnableSerialization(ITokenCache tokenCache)
        {
            tokenCache.SetBeforeAccess(BeforeAccessNotification);
            tokenCache.SetAfterAccess(AfterAccessNotification);
        }
    }
}
