/*
 * Request body for StartRender: the user info, an optional description and the scenes to render,
 * serialized to JSON through data contract attributes.
 */
namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class RaaSJob
    {
        [DataMember]
        public RaaSUserInfo UserInfo { get; set; }
        [DataMember(IsRequired = false)]
        public string Description { get; set; }
        [DataMember]
        public RaaSScene[] Scenes { get; set; }
    }
}
