namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Generic Info for Render service related operations
    /// </summary>
    [Serializable]
    [DataContract]
    public class RaaSStoragePaths
    {
        /// <summary>
        /// Storage folder
        /// </summary>
        [DataMember(IsRequired = true)]
        public string StorageFolderUrl { get; set; }
    }
}
