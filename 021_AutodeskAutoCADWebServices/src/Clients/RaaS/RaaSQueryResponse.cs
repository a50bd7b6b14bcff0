/*
 * Data contracts for the JSON that QueryStatus receives: a count and a renderings array, each
 * entry holding actions, image parameters, render settings and job info. Enum-valued members are
 * not serialized themselves. A string field carries the value that goes over the wire, and the
 * property parses it with RaaSEnumParser, so missing or unknown text reads as Unknown rather than
 * failing deserialization.
 */
using System;
using System.Runtime.Serialization;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    [Serializable]
    [DataContract]
    public class RaaSQueryRenderingActions
    {
        [DataMember]
        public string[] Actions { get; set; }
    }

    [Serializable]
    [DataContract]
    public class RaaSQueryRenderingImageParams
    {
        [DataMember]
        public string ResultFileName { get; set; }

    }

    [Serializable]
    [DataContract]
    public class RaasQueryRenderingRender
    {
        [DataMember]
        public string RenderCameraName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string RenderingType { get; set; }

        /// <summary>
        /// Bound to the JSON name RenderKernel. The property of the same name is ignored by the
        /// serializer, so the two do not clash.
        /// </summary>
        [DataMember(Name = "RenderKernel")]
        private string mRenderingKernel;

        [IgnoreDataMember]
        public RaaSKernelType RenderKernel
        {
            get { return RaaSEnumParser.ParseEnum<RaaSKernelType>(mRenderingKernel, RaaSKernelType.Unknown); }
            set { mRenderingKernel = value.ToString(); }
        }

    }

    [Serializable]
    [DataContract]
    public class RaaSQueryRenderingJobInfo
    {
        /// <summary>
        /// Holds the raw JobStatus text. Being public, it also lets callers read the value before
        /// it is parsed.
        /// </summary>
        [DataMember(Name = "JobStatus", EmitDefaultValue = false)]
        public string mStatus;

        [DataMember(EmitDefaultValue = false)]
        public Guid? JobID { get; set; }
        
        [IgnoreDataMember]
        public RaaSStatus Status
        {
            get { return RaaSEnumParser.ParseEnum<RaaSStatus>(mStatus, RaaSStatus.Unknown); }
            set { mStatus = value.ToString(); }
        }

        /// <summary>
        /// With EmitDefaultValue false, a Progress of 0 is left out when this is serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double Progress { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double QueuedTime { get; set; }
    }

    [Serializable]
    [DataContract]
    public class RaaSQueryRendering
    {
        [DataMember]
        public RaaSQueryRenderingActions Actions { get; set; }

        [DataMember]
        public RaaSQueryRenderingImageParams ImageParams { get; set; }

        [DataMember]
        public RaasQueryRenderingRender Render { get; set; }

        [DataMember]
        public RaaSQueryRenderingJobInfo JobInfo { get; set; }
    }

    [Serializable]
    [DataContract]
    public class RaaSQueryResponse
    {
        [DataMember(Name = "count")]
        public int Count { get; set; }

        [DataMember(Name = "renderings")]
        public RaaSQueryRendering[] Renderings { get; set; }
    }
}
