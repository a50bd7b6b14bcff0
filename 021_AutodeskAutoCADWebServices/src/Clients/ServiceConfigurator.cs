/*
 * Prepares the static service clients. Configure asks WSUtils which server is selected, stores the
 * matching consumer key and secret on OAuthClientBase, and reads the RaaS, Neon and S3 base
 * addresses from registry values. GetServiceURL maps a service and server type to a value name,
 * reads it under the product's machine registry root, and returns an empty string on any failure.
 * If any of the three addresses is still empty, all three get built-in defaults, so after
 * Configure every client has a base address.
 */
namespace Autodesk.AutoCAD.WebServices.Clients
{
    using Autodesk.AutoCAD.DatabaseServices;
    using Microsoft.Win32;
    using System;
    using System.Security.AccessControl;
    using Autodesk.AutoCAD.WebServices.Clients.RaaS;
    using Autodesk.AutoCAD.WebServices.Clients.Neon;
    using Autodesk.AutoCAD.WebServices.Clients.S3;
    using Autodesk.AutoCAD.Internal;

    public class ServiceConfigurator
    {
        /// <summary>
        /// Key path appended to the product registry root; the value names below are read from this
        /// key.
        /// </summary>
        private const string SERVICE_URL_REG_KEY = "\\Applications\\AcCloudRender";
        private const string RAASPRODURL_REG_NAME = "RAASPRODURL";
        private const string NEONPRODURL_REG_NAME = "NEONPRODURL";
        private const string S3PRODURL_REG_NAME = "S3PRODURL";
        private const string NITROGENPRODURL_REG_NAME = "NITROGENPRODURL";
        private const string RAASSTAGINGURL_REG_NAME = "RAASSTAGINGURL";
        private const string NEONSTAGINGURL_REG_NAME = "NEONSTAGINGURL";
        private const string NITROGENSTAGINGURL_REG_NAME = "NITROGENSTAGINGURL";
        private const string S3STAGINGURL_REG_NAME = "S3STAGINGURL";

        public enum ServiceType
        {
            RaaS,
            Neon,
            Nitrogen,
            S3
        }
        public enum ServerType
        {
            Staging,
            Production
        }
        public static void Configure()
        {

            // A server other than Staging or Production leaves keys and addresses as they were, so
            // the fallback check below decides.
            WSUtils.Server server = WSUtils.GetServer();
            if (WSUtils.Server.Staging == server)
            {
                OAuthClientBase.ConsumerKey = "<STAGING_CONSUMER_KEY>";
                OAuthClientBase.ConsumerSecret = "<STAGING_CONSUMER_SECRET>";

                RaaSClient.ServiceUrl = GetServiceURL(ServiceType.RaaS, ServerType.Staging);
                NeonClient.WebSiteUrl = GetServiceURL(ServiceType.Neon, ServerType.Staging);
                S3Client.ServiceUrl = GetServiceURL(ServiceType.S3, ServerType.Staging);
            }
            else if (WSUtils.Server.Production == server)
            {
                OAuthClientBase.ConsumerKey = "<PRODUCTION_CONSUMER_KEY>";
                OAuthClientBase.ConsumerSecret = "<PRODUCTION_CONSUMER_SECRET>";

                RaaSClient.ServiceUrl = GetServiceURL(ServiceType.RaaS, ServerType.Production);
                NeonClient.WebSiteUrl = GetServiceURL(ServiceType.Neon, ServerType.Production);
                S3Client.ServiceUrl = GetServiceURL(ServiceType.S3, ServerType.Production);
            }

            // The check is all or nothing: one missing value resets all three addresses, including
            // those read from the registry.
            if (string.IsNullOrEmpty(RaaSClient.ServiceUrl) || string.IsNullOrEmpty(NeonClient.WebSiteUrl) || string.IsNullOrEmpty(S3Client.ServiceUrl))
            {
                //do not throw error, to protect against broken reg entries initialize to default values
                RaaSClient.ServiceUrl = "https://render-service.example";
                NeonClient.WebSiteUrl = "https://render-gallery.example";
                S3Client.ServiceUrl = "https://render-service.example";
            }
        }

        /// <summary>
        /// Example: (Neon, Staging) selects NEONSTAGINGURL, and any ServerType other than
        /// Production picks the staging name. A value outside the four cases returns an empty
        /// string without touching the registry.
        /// </summary>
        public static string GetServiceURL(ServiceType serviceType, ServerType serverType)
        {
            string keyname;
            switch (serviceType)
            {
                case ServiceType.RaaS:
                    keyname = (serverType == ServerType.Production) ? RAASPRODURL_REG_NAME : RAASSTAGINGURL_REG_NAME;
                    break;
                case ServiceType.Neon:
                    keyname = (serverType == ServerType.Production) ? NEONPRODURL_REG_NAME : NEONSTAGINGURL_REG_NAME;
                    break;
                case ServiceType.Nitrogen:
                    keyname = (serverType == ServerType.Production) ? NITROGENPRODURL_REG_NAME : NITROGENSTAGINGURL_REG_NAME;
                    break;
                case ServiceType.S3:
                    keyname = (serverType == ServerType.Production) ? S3PRODURL_REG_NAME : S3STAGINGURL_REG_NAME;
                    break;
                default:
                    return string.Empty;
            }
            string url = string.Empty;
            Autodesk.AutoCAD.Runtime.RegistryKey subKey = null;
            try
            {
                string hiveKeyName = HostApplicationServices.Current.MachineRegistryProductRootKey;
                // Cuts the root key name at its last colon, so "A:B" becomes "A"; a colon at index
                // 0 is left in place.
                int colonIndex = hiveKeyName.LastIndexOf(':');
                if (colonIndex > 0) hiveKeyName = hiveKeyName.Substring(0, colonIndex);

                if (hiveKeyName == null)
                    return url;

                // Opens the key read-only with ExecuteKey rights. A missing key gives null, which
                // leads to the empty result.
                subKey = Autodesk.AutoCAD.Runtime.Registry.LocalMachine.OpenSubKey(hiveKeyName + SERVICE_URL_REG_KEY, RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.ExecuteKey);
                if (subKey != null)
                {
                    // A value that is not a string makes the cast throw, and the catch turns that
                    // into an empty result.
                    url = (string)subKey.GetValue(keyname);
                    if (!string.IsNullOrEmpty(url))
                    {
                        return url;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Missing, empty and unreadable values all end here, and Configure's empty check then
            // falls back to the defaults.
            return string.Empty;
        }
    }
}
