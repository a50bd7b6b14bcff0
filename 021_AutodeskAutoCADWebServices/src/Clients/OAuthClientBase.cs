/*
 * Base for the service clients: it builds HTTP requests that carry a bearer token from
 * WSUtils.GetO2tk, requested with the string "data:write data:create".
 */
namespace Autodesk.AutoCAD.WebServices.Clients
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using Autodesk.AutoCAD.Internal;
    public abstract class OAuthClientBase
    {
        public static string ConsumerKey { get; set; }
        public static string ConsumerSecret { get; set; }

        /// <summary>
        /// Parameters become key=value pairs joined by commas and replace any query already in url;
        /// {host: s3} gives ?host=s3. A null or empty token throws ArgumentNullException before the
        /// request is returned.
        /// </summary>
        protected static HttpWebRequest CreateSignedRequest(HttpMethod httpMethod, string url, Dictionary<string, string> parameters = null)
        {
            if (url == null)
            {
                throw new ArgumentNullException("url");
            }

            var urlBuilder = new UriBuilder(url);
            if (parameters != null && parameters.Count > 0)
            {
                urlBuilder.Query = string.Join(",", parameters.Select(kv => kv.Key + "=" + kv.Value).ToArray());
            }
            var request = WebRequest.Create(urlBuilder.Uri) as HttpWebRequest;
            request.Method = httpMethod.ToString().ToUpperInvariant();
            string token = WSUtils.GetO2tk("data:write data:create");
            if (string.IsNullOrEmpty(token))
            {
                throw new ArgumentNullException("token");
            }
            request.Headers.Add("Authorization", "Bearer " + token);
            return request;
        }

    }
}
