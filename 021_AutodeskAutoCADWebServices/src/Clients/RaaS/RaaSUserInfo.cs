namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Generic Info for Render service related operations
    /// </summary>
    [Serializable]
    [DataContract(Name = "UserInfo")]
    public class RaaSUserInfo
    {
        /// <summary>
        /// User identification
        /// </summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>
        /// User name
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string UserName { get; set; }
        /// <summary>
        /// User email flag
        /// </summary>
        [DataMember]
        public bool EmailFlag { get; set; }
        /// <summary>
        /// User Type
        /// </summary>
        [DataMember(Name = "Type")]
        public RaaSUserType UserType { get; set; }
    }
}
