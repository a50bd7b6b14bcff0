/*
 * Reply to a render or cancel request: the success flag, an error text and the renderings the
 * service reports.
 */
namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;

    /// <summary>
    /// Render operation Response
    /// </summary>
    [Serializable]
    [DataContract]
    public class RaaSResponse
    {
        [DataMember(Name = "is_success")]
        private string mIsSuccess;

        /// <summary>
        /// Check if is success
        /// </summary>
        [IgnoreDataMember]
        public bool IsSuccess
        {
            // Only "T", in any case, counts as success; "F", null or any other text reads false.
            // The setter writes back "T" or "F".
            get { return "T".Equals(mIsSuccess, StringComparison.InvariantCultureIgnoreCase); }
            set { mIsSuccess = value ? "T" : "F"; }
        }

        /// <summary>
        /// Error message
        /// </summary>
        [DataMember(Name = "error")]
        public string Error { get; set; }

        /// <summary>
        /// Rendering
        /// </summary>
        [DataMember(Name = "response")]
        public RaaSRendering[] Renderings { get; set; }
    }
}
