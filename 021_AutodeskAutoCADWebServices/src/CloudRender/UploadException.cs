namespace Autodesk.AutoCAD.WebServices.CloudRender
{
    using System;

    /// <summary>
    /// Exception type thrown when upload to storage service
    /// is unsuccessful.
    /// </summary>
    public class UploadException : Exception
    {
        public UploadException()
        {
        }

        public UploadException(String errMsg) : base(errMsg)
        {
        }

        /// <summary>
        /// Keeps the underlying failure as InnerException, so callers can still reach the HTTP
        /// details.
        /// </summary>
        public UploadException(String errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }
    }
}
