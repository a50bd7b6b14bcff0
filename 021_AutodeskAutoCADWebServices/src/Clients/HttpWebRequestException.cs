/*
 * Exception that the service clients throw when a reply's status is not OK; it carries the
 * HttpWebResponse so callers can inspect the status.
 */
namespace Autodesk.AutoCAD.WebServices.Clients
{
    using System;
    using System.Net;
    using System.Runtime.Serialization;

    [Serializable]
    public class HttpWebRequestException : Exception
    {

        #region Properties
        public HttpWebResponse Response { get; private set; }
        #endregion

        #region Constructors
        public HttpWebRequestException()
        {
        }

        /// <summary>
        /// Keeps the response for callers. No message is passed to the base, so Message is the
        /// default text.
        /// </summary>
        public HttpWebRequestException(HttpWebResponse response)
        {
            Response = response;
        }

        protected HttpWebRequestException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
}
