/*
 * Storage description attached to a rendering. The type goes over the wire as the string Type and
 * is parsed to RaaSStorageType, and Paths holds the storage folder.
 */
namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    using System;
    using System.Runtime.Serialization;
    using Autodesk.AutoCAD.Internal;

    /// <summary>
    /// Generic Info for Render service related operations
    /// </summary>
    [Serializable]
    [DataContract]
    public class RaaSStorage
    {

        [DataMember(Name = "Type")]
        private string mStorageType;

        [IgnoreDataMember]
        public RaaSStorageType StorageType
        {
            get
            {
                // Missing text, or text that is not a RaaSStorageType name, yields Unknown.
                return RaaSEnumParser.ParseEnum<RaaSStorageType>(this.mStorageType, RaaSStorageType.Unknown);
            }
            set
            {
                this.mStorageType = value.ToString();
            }
        }

        [DataMember]
        public RaaSStoragePaths Paths { get; set; }
    }
}
