/*
 * Builds Neon page addresses from the shared WebSiteUrl and sends the email notification setting
 * as a GET query. Each address is simple concatenation onto WebSiteUrl, so
 * ServiceConfigurator.Configure must set it first; a null WebSiteUrl yields paths such as
 * "/help.html".
 */
namespace Autodesk.AutoCAD.WebServices.Clients.Neon
{
    using System;
    using System.IO;
    using System.Net;
    using Autodesk.AutoCAD.Internal;

    public class NeonClient
    {
        public static string WebSiteUrl { get; set; }
        /// <summary>
        /// Reads the whole body as text only for status 200. GetResponse itself throws WebException
        /// for error statuses, so the else branch handles any other status that gets this far.
        /// </summary>
        private static string GetStringResponse(HttpWebRequest request)
        {
            using (var response = request.GetResponse() as HttpWebResponse)
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (var reader = new StreamReader(response.GetResponseStream()))
                    {
                        return reader.ReadToEnd();
                    }
                }
                else
                {
                    throw new HttpWebRequestException(response);
                }
            }
        }

        private static string InvokeSetEmailNotification(string userId, bool notifyByEmail)
        {
            if (userId == null) { throw new ArgumentNullException("userId"); }
            // Example: notifyByEmail true and userId "u1" give
            // {WebSiteUrl}/DataProxy.aspx?t=acad&ce=1&uid=u1, with userId inserted as given.
            var url = String.Format("{0}/DataProxy.aspx?t=acad&ce={1}&uid={2}", WebSiteUrl, notifyByEmail? "1":"0", userId);
            var request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = HttpMethod.Get.ToString().ToUpper();
            return GetStringResponse(request);
        }
        #region Public Api
        /// <summary>
        /// Sets the email notification option for a specific user
        /// </summary>
        /// <param name="userId">user's ObjectId</param>
        /// <param name="notifyByEmail">notification option, true for email, false for popup</param>
        static public bool SetEmailNotification(string userId, bool notifyByEmail)
        {
            // The response text is discarded. True is returned whenever the request completes, so
            // failures reach the caller only as exceptions.
            InvokeSetEmailNotification(userId, notifyByEmail);
            return (true);
        }

        public static string MyGalleryUrl
        {
            get { return WebSiteUrl + "/mygallery.aspx"; }
        }

        public static string HelpUrl
        {
            get { return WebSiteUrl + @"/help.html"; }
        }

        /// <summary>
        /// A null userId throws, but an empty one is accepted and gives
        /// {WebSiteUrl}/index.aspx?uid=.
        /// </summary>
        public static string GetMyGalleryUrlForUser(string userId)
        {
            if (userId == null)
            {
                throw new ArgumentNullException("userId");
            }
            return string.Format("{0}/index.aspx?uid={1}", WebSiteUrl, userId);
        }

        #endregion
    }
}
