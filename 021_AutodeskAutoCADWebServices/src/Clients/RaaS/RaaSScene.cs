/*
 * One scene of a RaaSJob, under the contract name Scene: its file address, its name and the
 * renderings requested for it.
 */
namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Name = "Scene")]
    public class RaaSScene
    {
        [DataMember]
        public string FileUri { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public RaaSRendering[] Renderings { get; set; }
    }
}
