/*
 * Upload and final addresses returned by the storage endpoint, filled by matching property names.
 */
namespace Autodesk.AutoCAD.WebServices.Clients.S3
{
    public class S3StorageResponse
    {
        public string uploadSPDUrl { get; set; }
        public string finalSPDUrl { get; set; }
    }
}
