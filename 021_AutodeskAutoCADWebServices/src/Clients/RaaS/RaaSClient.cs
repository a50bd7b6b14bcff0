/*
 * Talks to the render service. StartRender posts a RaaSJob as JSON to {ServiceUrl}/render.ashx,
 * and QueryStatus asks {ServiceUrl}/query/renderings about given job ids. Every request is signed
 * through CreateSignedRequest, so ServiceConfigurator.Configure should run first. A reply with
 * status OK is deserialized by one of the shared static serializers into RaaSResponse or
 * RaaSQueryResponse; any other status becomes HttpWebRequestException. The public methods return
 * null when no usable response object comes back, while transport and status errors still
 * propagate.
 */
namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Runtime.Serialization.Json;
    using Autodesk.AutoCAD.Internal;

    /// <summary>
    /// A service client class for RaaS Service.
    /// </summary>
    public class RaaSClient : OAuthClientBase
    {
        /// <summary>
        /// Each serializer is created once for its type and reused by every call.
        /// </summary>
        private static DataContractJsonSerializer mRenderingJobSerializer = new DataContractJsonSerializer(typeof(RaaSJob));
        private static DataContractJsonSerializer mRenderingResponseSerializer = new DataContractJsonSerializer(typeof(RaaSResponse));
        private static DataContractJsonSerializer mRenderingQueryResponseSerializer = new DataContractJsonSerializer(typeof(RaaSQueryResponse));

        public static string ServiceUrl { get; set; }

        #region Static Methods

        /// <summary>
        /// StartRender reports a body that deserializes to null as a null result.
        /// </summary>
        private static RaaSResponse GetRenderingResponse(HttpWebRequest request)
        {
            using(var response = request.GetResponse() as HttpWebResponse)
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (var stream = response.GetResponseStream())
                    {
                        return mRenderingResponseSerializer.ReadObject(stream) as RaaSResponse;
                    }
                }
                else
                {
                    throw new HttpWebRequestException(response);
                }
            }
        }

        private static RaaSResponse InvokeStartRender(RaaSJob renderingJob)
        {
            if (renderingJob == null)
            {
                throw new ArgumentNullException("renderingJob");
            }
            var url = ServiceUrl + "/render.ashx";
            var method = HttpMethod.Post;
            var request = CreateSignedRequest(method, url);
            request.ContentType = "application/json";
            // Turns off the Expect: 100-continue handshake so the JSON body goes out with the
            // headers. The setting applies to the ServicePoint for this host, not only to this
            // request.
            request.ServicePoint.Expect100Continue = false;
            request.Timeout = 45 * 60 * 1000; // 45 minute timeout
            // The body must be written in full and the stream closed before GetRenderingResponse
            // calls GetResponse.
            using (var stream = request.GetRequestStream())
            {
                mRenderingJobSerializer.WriteObject(stream, renderingJob);
            }
            return GetRenderingResponse(request);
        }

        private static RaaSQueryResponse GetQueryResponse(HttpWebRequest request)
        {
            using(var response = request.GetResponse() as HttpWebResponse)
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (var stream = response.GetResponseStream())
                    {
                        return mRenderingQueryResponseSerializer.ReadObject(stream) as RaaSQueryResponse;
                    }
                }
                else
                {
                    throw new HttpWebRequestException(response);
                }
            }
        }

        /// <summary>
        /// Null and empty arrays are rejected. The ids are joined into one q parameter: ids {a, b}
        /// give ?q=jobid=a,b.
        /// </summary>
        private static RaaSQueryResponse InvokeQueryStatus(string[] ids)
        {
            if (ids == null)
            {
                throw new ArgumentNullException("ids");
            }
            if (ids.Length == 0)
            {
                throw new ArgumentException("ids");
            }

            var method = HttpMethod.Get;
            var url = string.Format("{0}/query/renderings", ServiceUrl);
            var parameters = new Dictionary<string, string>
            { 
                {"q", "jobid=" + string.Join(",", ids)}
            };
            var request = CreateSignedRequest(method, url, parameters);
            request.Method = HttpMethod.Get.ToString().ToUpper();
            return GetQueryResponse(request);
        }

        /// <summary>
        /// Sends the id as a query value on render/cancel and reads the reply as a RaaSResponse.
        /// </summary>
        private static RaaSResponse InvokeCancel(string id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
            var url = string.Format("{0}/render/cancel?id={1}", ServiceUrl, id);
            var method = HttpMethod.Get;
            var request = CreateSignedRequest(method, url);
            return GetRenderingResponse(request);
        }

        #endregion
        #region Public Api
        /// <summary>
        /// Returns null when no response was read or when its is_success text is not "T". Error
        /// text in RaaSResponse.Error is not passed on, so callers see only null.
        /// </summary>
        public static RaaSRendering[] StartRender(RaaSJob renderingJob)
        {
            var response = InvokeStartRender(renderingJob);
            if (response == null || !response.IsSuccess)
            {
                return null;
            }
            return response.Renderings;
        }

        /// <summary>
        /// Returns null only when no response object was produced. Otherwise Renderings is returned
        /// as deserialized and may itself be null.
        /// </summary>
        public static RaaSQueryRendering[] QueryStatus(string[] ids)
        {
            var response = InvokeQueryStatus(ids);
            if (response == null) return null;
            return response.Renderings;
        }
        #endregion
    }
}
