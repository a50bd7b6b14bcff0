namespace Autodesk.AutoCAD.WebServices.Clients.S3
{
    using Autodesk.AutoCAD.Internal;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Web.Script.Serialization;

    /// <summary>
    /// A client class for S3 service.
    /// </summary>
    public class S3Client: OAuthClientBase
    {
        private const string DefaultContentType = "application/json; charset=utf-8";
        private const string StorageEndPoint = "/render/storage";

        public static string ServiceUrl { get; set; }
        static private string UploadUrl { get; set; }

        public static string FinalUrl { get; set; }

        /// <summary>
        /// Returns the response only for 200 OK; any other status is thrown inside
        /// HttpWebRequestException. The returned response is left open, and disposing it is up to
        /// the caller.
        /// </summary>
        private static HttpWebResponse GetStorageResponse(HttpWebRequest request)
        {
            var response = request.GetResponse() as HttpWebResponse;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return response;
            }
            else
            {
                throw new HttpWebRequestException(response);
            }
        }

        private static string BuildStorageUrl()
        {
            return ServiceUrl + StorageEndPoint;
        }

        /// <summary>
        /// Reads the whole body as UTF-8 JSON into an S3StorageResponse. The response is disposed
        /// before this returns.
        /// </summary>
        private static S3StorageResponse GetStorageUrlResponse(HttpWebRequest request)
        {
            using (var response = GetStorageResponse(request))
            {
                var stream = response.GetResponseStream();

                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    var result = reader.ReadToEnd();
                    var objSerializer = new JavaScriptSerializer();
                    return objSerializer.Deserialize<S3StorageResponse>(result);
                }
            }
        }

        /// <summary>
        /// Asks the storage endpoint for an upload and final address pair, sending host=s3 as the
        /// only query parameter.
        /// </summary>
        private static S3StorageResponse InvokeGetStorageUrl()
        {
            var url = BuildStorageUrl();
            var method = HttpMethod.Get;
            var parameters = new Dictionary<string, string>();
            parameters.Add("host", "s3");
            var request = CreateSignedRequest(method, url, parameters);
            request.ContentType = DefaultContentType;
            return GetStorageUrlResponse(request);
        }

        /// <summary>
        /// Sends the stream to the address saved by GetStorageUrl with a plain PUT that has no
        /// bearer token. GetStorageUrl must succeed first, or UploadUrl is empty or null.
        /// </summary>
        private static void InvokeUploadFile(Stream fileStream, string fileName)
        {
            if (fileStream == null)
            {
                throw new ArgumentNullException("fileStream");
            }
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("fileName");
            }


            var url = S3Client.UploadUrl;
            var method = HttpMethod.Put.ToString().ToUpperInvariant();
            var request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = method;
            // 45 * 60 * 1000 ms is 45 minutes, the same limit as a render submission.
            request.Timeout = 45 * 60 * 1000;
            using (var requestStream = request.GetRequestStream())
            {
                // Read file contents and write to the request stream
                var contents = new byte[4096];
                int bytesRead = 0;
                // Copies in 4096-byte chunks from the stream's current position until Read returns
                // 0, so the stream must be rewound before the call.
                while ((bytesRead = fileStream.Read(contents, 0, contents.Length)) > 0)
                {
                    requestStream.Write(contents, 0, bytesRead);
                }
            }
            // read the response to see if there is any error; disposing it frees the connection.
            using (GetStorageResponse(request)) { }
        }


        #region Public
        /// <summary>
    /// Gets the URL to upload the file to.
    /// </summary>
        static public bool GetStorageUrl()
        {
            // Both addresses are cleared first, so a failed request or a null body never leaves
            // the previous pair in place.
            FinalUrl = UploadUrl = "";
            var response = InvokeGetStorageUrl();
            if (response != null)
            {
                UploadUrl = response.uploadSPDUrl;
                FinalUrl = response.finalSPDUrl;
            }
            // True whenever a body was deserialized, even if either address in it is null.
            return (response != null);
        }

        /// <summary>
        /// Uploads file to storage service.
        /// </summary>
        /// <param name="filePath">Path of a file to be uploaded</param>
        static public void UploadFile(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentException("filePath");
            }

            // Only the name part is kept; for C:\scenes\a.dwg this gives a.dwg.
            var fileName = System.IO.Path.GetFileName(filePath);

            // FileShare.Read lets other readers open the file during the upload. The file is
            // closed when the upload returns or throws.
            using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                UploadFile(fileStream, fileName);
            }
        }

        /// <summary>
        /// Uploads file content to storage service. 
        /// </summary>
        /// <param name="fileStream">A stream of the file content. To ensure that this method invocation
        /// returns the correct file upload result, stream's position should be at the beginning before
        /// the invocation. Letting this stream at a different position will cause unpredictable errors.
        /// This method doesn't close or dispose this stream, the calling code will need to
        /// do the cleanup.</param>
        /// <param name="fileName">The file name.</param>
        static public void UploadFile(Stream fileStream, string fileName)
        {
            InvokeUploadFile(fileStream, fileName);
        }
        #endregion
    }
}
